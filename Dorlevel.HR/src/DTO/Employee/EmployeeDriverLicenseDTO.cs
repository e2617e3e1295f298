/*
 * One driver licence of an employee, identified by Id, with type code, document number, and when
 * and where it was given.
 */
using System;
using ObreVio.Objects.Domain;

namespace Dorlevel.HR.DTO.Employee
{
    /// <summary>A driver licence of the employee (self-service B2EDriversLicenseDTO's fields).</summary>
    public class EmployeeDriverLicenseDTO : IHRDTO
    {
        public int EmployeeId { get; set; }
        public int Id { get; set; }
        public int LicenseTypeCode { get; set; }
        public string DocumentNumber { get; set; }
        public DateTime? GivingDate { get; set; }
        /// <summary>
        /// The city is a string code and the town a nullable int.
        /// </summary>
        public string CityCode { get; set; }
        public int? TownCode { get; set; }
    }
}
