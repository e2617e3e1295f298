/*
 * Collects an employee's contact data: work and personal e-mail, internal extensions, mobile and
 * fixed phones, and two postal addresses (home and other). Each address level (country, city,
 * town, locality) appears both as a code and as a nested object. These are separate properties, so
 * callers fill both and keep them aligned. Attributes drive labelling and length limits. City
 * codes use the standard StringLength attribute with a message key, while the other text fields
 * use the custom length attribute.
 */
using ObreVio.Objects.Attributes;
using ObreVio.Objects.Domain.Geographical;
using System;
using System.ComponentModel.DataAnnotations;
namespace ObreVio.Objects.Domain.B2E
{
    [Serializable]
    public class B2ECommunicationDTO : IHRDTO
    {
        /// <summary>
        /// Identifies whose contact data this is. The communication root holds no code of its own,
        /// so this is where the employee link lives.
        /// </summary>
        public int EmployeeCode { get; set; }
        #region Ev Adresi

        [LDisplay("WorkEmail")]
        [LCustomStringLength(255, 61)]
        public string WorkEmail { get; set; }

        [LDisplay("PersonalEmail")]
        [LCustomStringLength(255, 61)]
        public string PersonalEmail { get; set; }

        [LDisplay("Internal1")]
        [LCustomStringLength(8, 61)]
        public string Internal1 { get; set; }

        [LDisplay("Internal2")]
        [LCustomStringLength(8, 61)]
        public string Internal2 { get; set; }

        [LDisplay("WorkGSM")]
        [LCustomStringLength(30, 61)]
        public string WorkGSM { get; set; }

        /// <summary>
        /// The property name is spelled differently from its display key, and bindings must use the
        /// property name as spelled.
        /// </summary>
        [LDisplay("PersonalGSM")]
        [LCustomStringLength(30, 61)]
        public string PersonelGSM { get; set; }

        [LDisplay("HomePhone")]
        [LCustomStringLength(30, 61)]
        public string HomePhone { get; set; }

        [LDisplay("OtherPhone")]
        [LCustomStringLength(30, 61)]
        public string OtherPhone { get; set; }

        [LDisplay("HomeAddress")]
        [LCustomStringLength(100, 123)]
        public string HomeAddress { get; set; }

        [LDisplay("Country")]
        public CountryDTO HomeCountry { get; set; }

        [LDisplay("Country")]
        [LCustomStringLength(8,8)]
        public int? HomeCountryCode { get; set; }

        /// <summary>
        /// City codes are strings capped at 8 characters by StringLength. Country, town and
        /// locality codes are nullable integers.
        /// </summary>
        [LDisplay("City")]
        [StringLength(8, ErrorMessage = "StringLengthErrorMessage")]
        public string HomeCityCode { get; set; }

        [LDisplay("City")]
        public CityDTO HomeCity { get; set; }

        /// <summary>
        /// Town and locality codes have no display attribute of their own; the label sits on the
        /// nested object instead.
        /// </summary>
        public int? HomeTownCode { get; set; }

        [LDisplay("Town")]
        public TownDTO HomeTown { get; set; }

        public int? HomeLocalityCode { get; set; }

        [LDisplay("Locality")]
        public LocalityDTO HomeLocality { get; set; }

        [LDisplay("PostalCode")]
        [LCustomStringLength(10, 61)]
        public string HomePostalCode { get; set; }


        [LDisplay("OtherAddress")]
        [LCustomStringLength(100, 123)]
        public string OtherAddress { get; set; }

        [LDisplay("Country")]
        public CountryDTO OtherCountry { get; set; }

        /// <summary>
        /// Unlike HomeCountryCode, this property carries no length attribute.
        /// </summary>
        [LDisplay("Country")]
        public int? OtherCountryCode { get; set; }

        /// <summary>
        /// Unlike HomeCityCode, this uses its own display key rather than the shared City key.
        /// </summary>
        [LDisplay("OtherCityCode")]
        [StringLength(8, ErrorMessage = "StringLengthErrorMessage")]
        public string OtherCityCode { get; set; }

        [LDisplay("City")]
        public CityDTO OtherCity { get; set; }

        [LDisplay("Town")]
        public TownDTO OtherTown { get; set; }
        public int? OtherTownCode { get; set; }

        [LDisplay("Locality")]
        public LocalityDTO OtherLocality { get; set; }
        public int? OtherLocalityCode { get; set; }

        /// <summary>
        /// The other postal code takes 10 for both length arguments, while the home postal code
        /// takes 10 and 61.
        /// </summary>
        [LDisplay("PostalCode")]
        [LCustomStringLength(10, 10)]
        public string OtherPostalCode { get; set; }

        #endregion
    }
}
