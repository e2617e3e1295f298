/*
 * Carries an employee's identity record: nationality and country, identity number and parents'
 * names, birth details, religion and blood group, registry fields for the identity card, and
 * passport data. Most string fields have an LCustomStringLength attribute with two numeric
 * arguments, and the meaning of those numbers is set by that attribute. Every date and enum is
 * nullable, so null stands for a value that was not given.
 */
using ObreVio.Objects.Attributes;
using ObreVio.Objects.Domain.Geographical;
using ObreVio.Objects.Enums;
using System;

namespace ObreVio.Objects.Domain.B2E
{
    [Serializable]
    public class B2EIdentityDTO : IHRDTO
    {
        public int EmployeeCode { get; set; }
        [LDisplay("Nationality")]
        [LCustomStringLength(12, 17)]
        public string UYRUGU { get; set; }
        /// <summary>
        /// CountryCode is a nullable int, while CountryOfBirthCode below is a string, so the two
        /// country codes cannot be compared directly.
        /// </summary>
        public int? CountryCode { get; set; }
        [LDisplay("Country")]
        public CountryDTO Country { get; set; }

        [LDisplay("IdentityNo")]
        [LCustomStringLength(11, 21)]
        public string IdentityNo { get; set; }
        [LDisplay("FathersName")]
        [LCustomStringLength(20, 17)]
        public string FathersName { get; set; }
        [LDisplay("MothersName")]
        [LCustomStringLength(20, 17)]
        public string MothersName { get; set; }

        [LDisplay("DateOfBirth")]
        public DateTime? DateOfBirth { get; set; }
        /// <summary>
        /// Unlike most strings in this class, PlaceOfBirth has no length attribute.
        /// </summary>
        [LDisplay("PlaceOfBirth")]
        public string PlaceOfBirth { get; set; }
        [LDisplay("CountryOfBirth")]
        public CountryDTO CountryOfBirth { get; set; }
        /// <summary>
        /// Shares its LDisplay argument with the CountryOfBirth object above. This class does not
        /// link the string code to the object.
        /// </summary>
        [LDisplay("CountryOfBirth")]
        public string CountryOfBirthCode { get; set; }
        [LDisplay("Religion")]
        [LCustomStringLength(20, 11)]
        public string Religion { get; set; }
        [LDisplay("BloodGroup")]
        public BloodGroupEnum? BloodGroup { get; set; }

        [LDisplay("City")]
        [LCustomStringLength(50, 17)]
        public string IdentityCity { get; set; }
        [LDisplay("Town")]
        [LCustomStringLength(50, 17)]
        public string IdentityTown { get; set; }
        [LDisplay("Village")]
        [LCustomStringLength(20, 20)]
        public string IdentityVillage { get; set; }
        [LDisplay("Locality")]
        [LCustomStringLength(20, 17)]
        public string IdentityLocality { get; set; }
        [LDisplay("VolumeNo")]
        [LCustomStringLength(10, 11)]
        public string IdentityVolumeNo { get; set; }
        [LDisplay("FamilyOrder")]
        [LCustomStringLength(10, 11)]
        public string IdentityFamilyOrder { get; set; }
        [LDisplay("IdentityOrder")]
        [LCustomStringLength(10, 11)]
        public string IdentityOrder { get; set; }
        [LDisplay("IdentityRegistryNo")]
        [LCustomStringLength(10, 11)]
        public string IdentityRegistryNo { get; set; }
        [LDisplay("SerialNo")]
        [LCustomStringLength(10, 11)]
        public string IdentitySerialNo { get; set; }

        [LDisplay("PassportNo")]
        [LCustomStringLength(20, 17)]
        public string PassportNo { get; set; }
        [LDisplay("Location")]
        [LCustomStringLength(50, 81)]
        public string PassportLocation { get; set; }
        /// <summary>
        /// Reuses the City display argument that IdentityCity also has, so the two fields differ
        /// only by property name.
        /// </summary>
        [LDisplay("City")]
        [LCustomStringLength(20, 20)]
        public string PassportCityName { get; set; }
        /// <summary>
        /// The given date and the expiry date are independent nullables, and nothing here checks
        /// that the expiry date falls after the given date.
        /// </summary>
        [LDisplay("GivenDate")]
        public DateTime? PassportGivenDate { get; set; }
        [LDisplay("ExpiryDate")]
        public DateTime? PassportExpiryDate { get; set; }
    }
}
