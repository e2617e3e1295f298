/*
 * Flattens an employee's profile for display: contact details, photo bytes, organisational
 * placement, education, languages, supervisor and a list of position history entries. FullName is
 * computed from the name parts each time it is read.
 */
using ObreVio.Objects.Attributes;
using ObreVio.Objects.Domain.Base;
using System.Collections.Generic;

namespace ObreVio.Objects.Domain.B2E
{
    public class B2EEmployeeSummaryDisplayDTO : IHRDTO
    {
        public int? Code { get; set; }

        public string Name { get; set; }
        public string Surname { get; set; }
        public string FirstSurname { get; set; }
        /// <summary>
        /// Name comes first, then a space, then FirstSurname and Surname when FirstSurname is set,
        /// otherwise just Surname. For example, Name "A", FirstSurname "B", Surname "C" gives "A B
        /// C". A null Name gives " C", with a leading space.
        /// </summary>
        public string FullName => $"{(string.IsNullOrEmpty(Name) ? "" : Name)} {(!string.IsNullOrEmpty(FirstSurname) ? FirstSurname + " " + Surname : Surname)}";
        public byte[] Photo { get; set; }
        public string Internal1 { get; set; }
        public string Internal2 { get; set; }
        public string WorkGSM { get; set; }
        public string WorkEmail { get; set; }
        public System.DateTime? StructureEntranceDate { get; set; }
        public string DepartmentName { get; set; }
        public string UnitName { get; set; }
        public string PositionName { get; set; }
        public string GraduatedEducationLevelDisplay { get; set; }
        public string FirstUniversity { get; set; }
        public string SecondUniversity { get; set; }
        public string ThirdUniversity { get; set; }
        public string MasterUniversity { get; set; }
        public string DoctorateUniversity { get; set; }
        public string Language1Name { get; set; }
        public string Language2Name { get; set; }
        public string Language3Name { get; set; }
        public string SupervisorNameSurname { get; set; }

        /// <summary>
        /// May be null, because nothing here creates the list.
        /// </summary>
        public List<B2EPositionHistoryDisplayDTO> PositionHistories { get; set; }
    }
}
