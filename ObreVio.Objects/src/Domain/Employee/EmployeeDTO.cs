/*
 * Flat employee record for display, holding identity, gender, insurance, education, company,
 * supervisor and organization placement. The organizational levels (group, main region, sub
 * region, section, unit, department, position) each have three strings: a plain one, a Code and a
 * Name. The STEP regions only group the fields. Code is an integer key, while EmployeeCode is a
 * string.
 */
using System;

using ObreVio.Objects.Domain.Organization;
using ObreVio.Objects.Enums;
using ObreVio.Resources;

namespace ObreVio.Objects.Domain.Employee
{
    public class EmployeeDTO : IHRDTO
    {
        #region " PROPERTIES "
        public Int32 Code { get; set; }

        public String Description { get; set; }

        /// <summary>
        /// NameSurname is stored separately from Name and Surname, and nothing here derives one
        /// from the others.
        /// </summary>
        public String NameSurname { get; set; }

        #region " 1st STEP "

        public GenderEnum? Gender { get; set; }

        #endregion

        #region " 2nd STEP "

        public String InsuranceNumber { get; set; }

        /// <summary>
        /// The education level is text here, while EmployeeLookUpDTO holds it as a nullable integer
        /// code.
        /// </summary>
        public String GraduatedEducationLevel { get; set; }

        #endregion

        #region " 4th STEP "

        public String EmployeeCode { get; set; }

        public String Company { get; set; }

        public String Name { get; set; }

        public String Surname { get; set; }

        public String SupervisorLine { get; set; }

        /// <summary>
        /// SupervisorId is a string here, while EmployeeDepartmentPositionDTO holds it as an int.
        /// </summary>
        public String SupervisorId { get; set; }

        public String SupervisorName { get; set; }

        public DateTime? StructureEntranceDate { get; set; }

        /// <summary>
        /// Code1Code through Code8Code are eight free string codes, and this class gives them no
        /// meaning.
        /// </summary>
        public String Code1Code { get; set; }

        public String Code2Code { get; set; }

        public String Code3Code { get; set; }

        public String Code4Code { get; set; }

        public String Code5Code { get; set; }

        public String Code6Code { get; set; }

        public String Code7Code { get; set; }

        public String Code8Code { get; set; }

        public String Group { get; set; }

        public String GroupCode { get; set; }

        public String GroupName { get; set; }

        public String MainRegion { get; set; }

        public String MainRegionCode { get; set; }

        public String MainRegionName { get; set; }

        public String SubRegion { get; set; }

        public String SubRegionCode { get; set; }

        public String SubRegionName { get; set; }

        public String Section { get; set; }

        public String SectionCode { get; set; }

        public String SectionName { get; set; }

        public String Unit { get; set; }

        public String UnitCode { get; set; }

        public String UnitName { get; set; }

        public String Department { get; set; }

        public String DepartmentCode { get; set; }

        public String DepartmentName { get; set; }

        public String Position { get; set; }

        public String PositionCode { get; set; }

        public String PositionName { get; set; }

        /// <summary>
        /// Nullable here, whereas EmployeeLookUpDTO's EmployeeCollar is not nullable and reads as
        /// the enum's zero value when unset.
        /// </summary>
        public EmployeeCollarTypeEnum? EmployeeCollar { get; set; }

        public DateTime? DateOfBirth { get; set; }
        #endregion
        #endregion
    }
}
