/*
 * Holds per-field visibility flags for three tabs of an employee summary: general, educational and
 * duty information. Each tab class has an IsVisible flag for the tab as a whole, one boolean per
 * field, and a GetKey method. GetKey returns a fixed string that is the same for every instance
 * and reads no state.
 */
namespace ObreVio.Objects.Domain.B2E
{
    public class B2EEmployeeSummarySettingsDTO : IHRDTO
    {
        public GeneralInfoTab GeneralInfoTab { get; set; }
        public EducationalInfoTab EducationalInfoTab { get; set; }
        public DutyInfoTab DutyInfoTab { get; set; }
    }

    public class GeneralInfoTab
    {
        /// <summary>
        /// Returns a constant, so every instance gives the same key and the result does not depend
        /// on any flag.
        /// </summary>
        public string GetKey()
        {
            return "WhoIsWho.GeneralInfo";
        }
        public bool IsVisible { get; set; }
        public bool IsCommunicationTabVisible { get; set; }
        /// <summary>
        /// Field flags are plain booleans that default to false, so a newly built tab has every
        /// flag off until it is set.
        /// </summary>
        public bool Department { get; set; }
        public bool Position { get; set; }
        public bool Unit { get; set; }
        public bool Supervisor { get; set; }
        public bool Photo { get; set; }
        public bool StructureEntranceDate { get; set; }
        public bool WorkGSM { get; set; }
        public bool WorkEmail { get; set; }
        public bool Internal1 { get; set; }
    }

    public class EducationalInfoTab
    {
        public string GetKey()
        {
            return "WhoIsWho.EducationalInfoTab";
        }
        public bool IsVisible { get; set; }
        public bool GraduatedEducationLevelDisplay { get; set; }
        public bool FirstUniversity { get; set; }
        public bool SecondUniversity { get; set; }
        public bool ThirdUniversity { get; set; }
        public bool Master { get; set; }
        public bool Doctorate { get; set; }
        public bool Language { get; set; }
    }

    public class DutyInfoTab
    {
        public string GetKey()
        {
            return "WhoIsWho.DutyInfoTab";
        }
        public bool IsVisible { get; set; }
        public bool CompanyName { get; set; }
        public bool DateRange { get; set; }
        public bool DepartmentName { get; set; }
        public bool PositionName { get; set; }
    }
}
