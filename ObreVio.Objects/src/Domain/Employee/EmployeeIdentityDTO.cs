/*
 * Holds one employee's identity-register and passport details, each with a display label key and,
 * for most text fields, a maximum length. Nationality lives in the property UYRUGU. Country of
 * citizenship and country of birth each appear as a code plus a CountryDTO object, and nothing
 * here keeps the two in step. The register location fields are free text, not codes tied to the
 * geographical models.
 */
using ObreVio.Objects.Domain.Geographical;
using System;
using System.ComponentModel.DataAnnotations;

namespace ObreVio.Objects.Domain.Employee
{
    [Serializable]
    public class EmployeeIdentityDTO : IHRDTO
    {
        public int EmployeeId { get; set; }

        [LDisplay("Nationality")]
        [StringLength(17, ErrorMessage = "Girilen değer 17 karakterden büyük olamaz.")]
        public string UYRUGU { get; set; }

        /// <summary>
        /// CountryCode is a nullable integer, matching CountryDTO.Code.
        /// </summary>
        public Nullable<int> CountryCode { get; set; }

        [LDisplay("Country")]
        public CountryDTO Country { get; set; }

        [LDisplay("IdentityNo")]
        [StringLength(21, ErrorMessage = "Girilen değer 21 karakterden büyük olamaz.")]
        public string IdentityNo { get; set; }

        [LDisplay("FathersName")]
        [StringLength(17, ErrorMessage = "Girilen değer 17 karakterden büyük olamaz.")]
        public string FathersName { get; set; }

        [LDisplay("MothersName")]
        [StringLength(17, ErrorMessage = "Girilen değer 17 karakterden büyük olamaz.")]
        public string MothersName { get; set; }

        [LDisplay("DateOfBirth")]
        public Nullable<DateTime> DateOfBirth { get; set; }

        /// <summary>
        /// PlaceOfBirth has no StringLength, so its length is not checked here.
        /// </summary>
        [LDisplay("PlaceOfBirth")]
        public string PlaceOfBirth { get; set; }

        [LDisplay("CountryOfBirth")]
        public CountryDTO CountryOfBirth { get; set; }

        /// <summary>
        /// CountryOfBirthCode is a string while CountryDTO.Code is a nullable integer, so matching
        /// the two needs a conversion.
        /// </summary>
        [LDisplay("CountryOfBirth")]
        public string CountryOfBirthCode { get; set; }

        [LDisplay("Religion")]
        [StringLength(11, ErrorMessage = "Girilen değer 11 karakterden büyük olamaz.")]
        public string Religion { get; set; }

        /// <summary>
        /// City, town, village and locality are free text with their own limits, unlike the linked
        /// codes in EmployeeCommunicationDTO.
        /// </summary>
        [LDisplay("City")]
        [StringLength(17, ErrorMessage = "Girilen değer 17 karakterden büyük olamaz.")]
        public string IdentityCity { get; set; }

        [LDisplay("Town")]
        [StringLength(17, ErrorMessage = "Girilen değer 17 karakterden büyük olamaz.")]
        public string IdentityTown { get; set; }

        [LDisplay("Village")]
        [StringLength(20, ErrorMessage = "Girilen değer 20 karakterden büyük olamaz.")]
        public string IdentityVillage { get; set; }

        [LDisplay("Locality")]
        [StringLength(17, ErrorMessage = "Girilen değer 17 karakterden büyük olamaz.")]
        public string IdentityLocality { get; set; }

        [LDisplay("VolumeNo")]
        [StringLength(11, ErrorMessage = "Girilen değer 11 karakterden büyük olamaz.")]
        public string IdentityVolumeNo { get; set; }

        [LDisplay("FamilyOrder")]
        [StringLength(11, ErrorMessage = "Girilen değer 11 karakterden büyük olamaz.")]
        public string IdentityFamilyOrder { get; set; }

        [LDisplay("SerialNo")]
        [StringLength(11, ErrorMessage = "Girilen değer 11 karakterden büyük olamaz.")]
        public string IdentitySerialNo { get; set; }

        [LDisplay("PassportNo")]
        [StringLength(17, ErrorMessage = "Girilen değer 17 karakterden büyük olamaz.")]
        public string PassportNo { get; set; }

        [LDisplay("Location")]
        [StringLength(81, ErrorMessage = "Girilen değer 81 karakterden büyük olamaz.")]
        public string PassportLocation { get; set; }

        [LDisplay("City")]
        [StringLength(20, ErrorMessage = "Girilen değer 20 karakterden büyük olamaz.")]
        public string PassportCityName { get; set; }

        [LDisplay("GivenDate")]
        public Nullable<DateTime> PassportGivenDate { get; set; }

        /// <summary>
        /// Both passport dates are optional, and nothing here checks that expiry comes after the
        /// given date.
        /// </summary>
        [LDisplay("ExpiryDate")]
        public Nullable<DateTime> PassportExpiryDate { get; set; }
    }
}
