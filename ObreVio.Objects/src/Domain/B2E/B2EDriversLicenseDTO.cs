/*
 * Describes one of an employee's driver's licences: its type, document number, issue date, and the
 * city and town where it was issued. Each reference is held both as a code and as a nested object.
 */
using ObreVio.Objects.Attributes;
using ObreVio.Objects.Domain.Common;
using ObreVio.Objects.Domain.Geographical;
using System;

namespace ObreVio.Objects.Domain.B2E
{
    public class B2EDriversLicenseDTO : IHRDTO
    {
        public int Id { get; set; }
        /// <summary>
        /// Fills the three nested objects with empty instances, so they are not null on a new
        /// object. Their fields stay at their defaults and are not linked to the code properties.
        /// </summary>
        public B2EDriversLicenseDTO()
        {
            LicenseType = new DriverLicenseTypeDTO();
            City = new CityDTO();
            Town = new TownDTO();
        }
        public int EmployeeId { get; set; }

        /// <summary>
        /// The code is a non-nullable int, so an unset value reads as 0.
        /// </summary>
        [LRequired]
        [LDisplay("DriversLicenseType")]
        public int LicenseTypeCode { get; set; }
        public DriverLicenseTypeDTO LicenseType { get; set; }

        [LStringLength(50)]
        [LDisplay("DocumentNumber")]
        public string DocumentNumber { get; set; }

        [LDisplay("GivenDate")]
        public DateTime? GivingDate { get; set; }

        /// <summary>
        /// CityCode is a string while TownCode is a nullable int, which matches the communication
        /// record's address codes.
        /// </summary>
        [LDisplay("GivenCity")]
        public string CityCode { get; set; }
        public CityDTO City { get; set; }

        [LDisplay("GivenTown")]
        public int? TownCode { get; set; }
        public TownDTO Town { get; set; }
    }
}
