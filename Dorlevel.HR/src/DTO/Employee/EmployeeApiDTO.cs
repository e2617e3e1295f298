/*
 * Gathers an employee's base, personal, organisational, language and optional code fields into one
 * flat object for the API. Most values are strings or nullable, so absent data stays null rather
 * than zero.
 */
using System;
using ObreVio.Objects.Enums;
using ObreVio.Objects.Domain;

namespace Dorlevel.HR.DTO.Employee
{
    public class EmployeeApiDTO : IHRDTO
    {
        // The employee's key and shown name: the list is searched by NameSurname and the identity
        // card by EmployeeId (001's EmployeeController).
        public int EmployeeId { get; set; }
        public string NameSurname { get; set; }
        /// <summary>
        /// EmployeeCode is text, separate from the integer EmployeeId key.
        /// </summary>
        public string EmployeeCode { get; set; }
        public string Appellation { get; set; }
        public string Name { get; set; }
        public string SecondName { get; set; }
        public string Surname { get; set; }
        public string FirstSurname { get; set; }
        /// <summary>
        /// Nullable dates: null means the date is not recorded.
        /// </summary>
        public DateTime? StructureEntranceDate { get; set; }
        public string InsuranceNumber { get; set; }
        public string PensionaryNumber { get; set; }
        public string JobDescription { get; set; }
        public string Company { get; set; }
        public string RegistrationNumber { get; set; }
        public DateTime? DateOfRetirement { get; set; }
        // The last working day of an employee who leaves (the self-service dashboard's who quits).
        public DateTime? QuitDate { get; set; }
        /// <summary>
        /// The organisational placement as string codes, from main region down to position.
        /// </summary>
        public string MainRegionCode { get; set; }
        public string SubRegionCode { get; set; }
        public string SectionCode { get; set; }
        public string DepartmentCode { get; set; }
        public string UnitCode { get; set; }
        public string PositionCode { get; set; }
        public string ExemptionReason { get; set; }
        public string DisabilityDefinition { get; set; }
        /// <summary>
        /// A byte, so a set degree lies between 0 and 255.
        /// </summary>
        public byte? DisabilityDegree { get; set; }
        public string Convicted { get; set; }
        public string ProfessionCode { get; set; }
        public string ServiceRoutingCode { get; set; }
        /// <summary>
        /// Military state and gender are nullable enums, null when not recorded.
        /// </summary>
        public ListMilitaryStatuEnum? MilitaryState { get; set; }
        public DateTime? MilitaryStateBeginDate { get; set; }
        public DateTime? MilitaryStateDate { get; set; }
        public string MilitaryDischargeLocationDesc { get; set; }
        public GenderEnum? Gender { get; set; }
        /// <summary>
        /// Up to three languages, each with a learned place, a language code and reading, writing,
        /// speaking and general level codes, all nullable.
        /// </summary>
        public string Language1LearnedPlace { get; set; }
        public string Language2LearnedPlace { get; set; }
        public string Language3LearnedPlace { get; set; }
        public int? Language1Code { get; set; }
        public int? Language1ReadingCode { get; set; }
        public int? Language1WritingCode { get; set; }
        public int? Language1SpeakingCode { get; set; }
        public int? Language1GeneralCode { get; set; }
        public int? Language2Code { get; set; }
        public int? Language2ReadingCode { get; set; }
        public int? Language2WritingCode { get; set; }
        public int? Language2SpeakingCode { get; set; }
        public int? Language2GeneralCode { get; set; }
        public int? Language3Code { get; set; }
        public int? Language3ReadingCode { get; set; }
        public int? Language3WritingCode { get; set; }
        public int? Language3SpeakingCode { get; set; }
        public int? Language3GeneralCode { get; set; }
        public string GroupCode { get; set; }
        public string Code1Code { get; set; }
        public string Code2Code { get; set; }
        public string Code3Code { get; set; }
        public string Code4Code { get; set; }
        public string Code5Code { get; set; }
        public string Code6Code { get; set; }
        public string Code7Code { get; set; }
        public string Code8Code { get; set; }
        /// <summary>
        /// The UserOptionalInt fields are declared as strings, like the UserOptionalStr ones.
        /// </summary>
        public string UserOptionalInt1 { get; set; }
        public string UserOptionalInt2 { get; set; }
        public string UserOptionalInt3 { get; set; }
        public string UserOptionalInt4 { get; set; }
        public string UserOptionalStr1 { get; set; }
        public string UserOptionalStr2 { get; set; }
        public string UserOptionalStr3 { get; set; }
        public string UserOptionalStr4 { get; set; }
    
        /// <summary>
        /// A plain settable flag; nothing in this class derives it from the other fields.
        /// </summary>
        public bool HasValue { get; set; }
    }
}
