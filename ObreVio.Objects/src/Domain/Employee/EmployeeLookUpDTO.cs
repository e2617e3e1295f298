/*
 * A lighter, serializable employee record for lookups and lists. It holds organization placement
 * as codes only, plus collar, history id, title, an absence base date and date of birth. Its
 * Description is computed from the code and name fields rather than stored, for callers that
 * expect that member.
 */
using System;

using ObreVio.Objects.Enums;

namespace ObreVio.Objects.Domain.Employee
{
    [Serializable]
    public class EmployeeLookUpDTO : IHRDTO
    {
        #region " PROPERTIES "
        public Int32 Code { get; set; }

        public String EmployeeCode { get; set; }

        public String Company { get; set; }

        public String Name { get; set; }

        public String Surname { get; set; }

        public String FirstSurname { get; set; }

        /// <summary>
        /// NameSurname is stored, not built from Name and Surname.
        /// </summary>
        [LDisplay("NameSurname")]
        public String NameSurname { get; set; }

        #region " 1st STEP "

        public GenderEnum? Gender { get; set; }

        #endregion

        #region " 2nd STEP "

        public String InsuranceNumber { get; set; }

        /// <summary>
        /// The education level is a nullable integer code here, while EmployeeDTO holds it as text.
        /// </summary>
        public Int32? GraduatedEducationLevelCode { get; set; }

        #endregion

        #region " 4th STEP "

        public String SupervisorLine { get; set; }

        public String SupervisorId { get; set; }

        public String Section { get; set; }

        public DateTime? StructureEntranceDate { get; set; }

        public String Code1Code { get; set; }

        public String Code2Code { get; set; }

        public String Code3Code { get; set; }

        public String Code4Code { get; set; }

        public String Code5Code { get; set; }

        public String Code6Code { get; set; }

        public String Code7Code { get; set; }

        public String Code8Code { get; set; }

        public String GroupCode { get; set; }

        public String MainRegionCode { get; set; }

        public String SubRegionCode { get; set; }

        public String SectionCode { get; set; }

        public String DepartmentCode { get; set; }

        public String UnitCode { get; set; }

        public String PositionCode { get; set; }

        public String ProfessionCode { get; set; }

        #region " MODEL RELATED PROPERTIES "

        /// <summary>
        /// Not nullable, so an unset collar reads as the enum's zero value.
        /// </summary>
        public EmployeeCollarTypeEnum EmployeeCollar { get; set; }

        public Nullable<Int32> OrgHistoryId { get; set; }

        public String Title { get; set; }

        #endregion

        #region " ABSENCE "
        public Nullable<DateTime> AbsenceCalcBaseDate { get; set; }
        #endregion

        #region " ASISTANT FILTER "

        public DateTime? DateOfBirth { get; set; }
        #endregion

        #endregion

        #endregion

        #region " COMPATIBILITY PROPERTIES "
        public String Description
        {
            get
            {
                // A Code of 0 gives an empty string. Otherwise, EmployeeCode "E01", Name "N" and
                // Surname "S" give "[E01] N S", and String.Format turns a null part into empty
                // text.
                return this.Code != 0 ? String.Format("[{0}] {1} {2}", EmployeeCode, Name, Surname) : String.Empty;
            }
        }
        #endregion
    }
}
