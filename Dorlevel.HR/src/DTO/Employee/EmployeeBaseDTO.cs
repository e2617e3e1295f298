/*
 * Carries an employee's key, names, employment numbers and company, with entrance and retirement
 * dates nullable.
 */
using System;
using ObreVio.Objects.Domain;

namespace Dorlevel.HR.DTO.Employee
{
    /// <summary>The employee's base data (the first fields of EmployeeApiDTO), on the employee's row.</summary>
    public class EmployeeBaseDTO : IHRDTO
    {
        public int EmployeeId { get; set; }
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
        /// Null when the date is not recorded.
        /// </summary>
        public DateTime? StructureEntranceDate { get; set; }
        public string InsuranceNumber { get; set; }
        public string PensionaryNumber { get; set; }
        public string JobDescription { get; set; }
        public string Company { get; set; }
        public string RegistrationNumber { get; set; }
        public DateTime? DateOfRetirement { get; set; }
    }
}
