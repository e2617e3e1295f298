/*
 * One relative of an employee, keyed by RelativeId and sorted by RelativeType, with identity,
 * contact and work fields.
 */
using System;
using ObreVio.Objects.Domain;
using ObreVio.Objects.Enums;

namespace Dorlevel.HR.DTO.Employee
{
    /// <summary>A relative of the employee, one a relative type (identity fields named as in B2EIdentityDTO).</summary>
    public class EmployeeRelativeDTO : IHRDTO
    {
        public int EmployeeId { get; set; }
        /// <summary>
        /// RelativeType is a plain int, not an enum.
        /// </summary>
        public int RelativeType { get; set; }
        public int RelativeId { get; set; }
        public string IdentityNo { get; set; }
        public string Name { get; set; }
        public string Surname { get; set; }
        public DateTime? DateOfBirth { get; set; }
        public string PlaceOfBirth { get; set; }
        public string Nationality { get; set; }
        /// <summary>
        /// Gender and blood group are nullable enums, null when not recorded.
        /// </summary>
        public GenderEnum? Gender { get; set; }
        public BloodGroupEnum? BloodGroup { get; set; }
        public string Email { get; set; }
        public string GSM { get; set; }
        public string Phone { get; set; }
        public string Address { get; set; }
        /// <summary>
        /// Nullable, so an unknown working state is null rather than false.
        /// </summary>
        public bool? IsWorking { get; set; }
        /// <summary>
        /// Profession, sector, operational area and current workplace describe the relative's own
        /// work.
        /// </summary>
        public string ProfessionCode { get; set; }
        public string SectorCode { get; set; }
        public string OperationalAreaCode { get; set; }
        public string CurrentWorkplace { get; set; }
    }
}
