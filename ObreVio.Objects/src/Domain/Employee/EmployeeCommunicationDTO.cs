/*
 * Carries one employee's contact data: work and personal email, internal lines, mobile and other
 * phones, and a home and an other address. Each address place level appears twice, as a raw code
 * and as a nested geographical object. Nothing in the class keeps a code and its object in step,
 * so whoever fills one must fill the other. The display attributes supply the label keys, and the
 * length attributes enforce the validation limits.
 */
using ObreVio.Objects.Domain.Geographical;
using ObreVio.Objects.Attributes;
using System;
using System.ComponentModel.DataAnnotations;

namespace ObreVio.Objects.Domain.Employee
{
    [Serializable]
    public class EmployeeCommunicationDTO : IHRDTO
    {
        public int EmployeeId { get; set; }

        /// <summary>
        /// WorkEmail uses the custom LCustomStringLength attribute with two numbers instead of
        /// StringLength; that attribute defines what the two arguments mean.
        /// </summary>
        [LDisplay("WorkEmail")]
        [LCustomStringLength(255,61)]
        public string WorkEmail { get; set; }

        [LDisplay("PersonalEmail")]
        [StringLength(61, ErrorMessage = "Girilen değer 61 karakterden büyük olamaz. ")]
        public string PersonalEmail { get; set; }

        [LDisplay("Internal1")]
        [StringLength(61, ErrorMessage = "Girilen değer 61 karakterden büyük olamaz. ")]
        public string Internal1 { get; set; }

        [LDisplay("Internal2")]
        [StringLength(61, ErrorMessage = "Girilen değer 61 karakterden büyük olamaz. ")]
        public string Internal2 { get; set; }

        [LDisplay("WorkGSM")]
        [StringLength(61, ErrorMessage = "Girilen değer 61 karakterden büyük olamaz. ")]
        public string WorkGSM { get; set; }

        [LDisplay("PersonalGSM")]
        [StringLength(61, ErrorMessage = "Girilen değer 61 karakterden büyük olamaz. ")]
        public string PersonelGSM { get; set; }

        [LDisplay("HomePhone")]
        [StringLength(61, ErrorMessage = "Girilen değer 61 karakterden büyük olamaz. ")]
        public string HomePhone { get; set; }

        [LDisplay("OtherPhone")]
        [StringLength(61, ErrorMessage = "Girilen değer 61 karakterden büyük olamaz. ")]
        public string OtherPhone { get; set; }

        [LDisplay("HomeAddress")]
        [StringLength(123, ErrorMessage = "Girilen 123 karakterden büyük olamaz. değer ")]
        public string HomeAddress { get; set; }

        [LDisplay("Country")]
        public CountryDTO HomeCountry { get; set; }

        [LDisplay("Country")]
        public Nullable<Int32> HomeCountryCode { get; set; }

        [LDisplay("City")]
        [StringLength(8, ErrorMessage = "Girilen 8 karakterden büyük olamaz. değer ")]
        public string HomeCityCode { get; set; }

        [LDisplay("City")]
        public CityDTO HomeCity { get; set; }

        public Nullable<Int32> HomeTownCode { get; set; }

        [LDisplay("Town")]
        public TownDTO HomeTown { get; set; }

        public Nullable<Int32> HomeLocalityCode { get; set; }

        [LDisplay("Locality")]
        public LocalityDTO HomeLocality { get; set; }

        [LDisplay("PostalCode")]
        [StringLength(61, ErrorMessage = "Girilen değer 61 karakterden büyük olamaz. ")]
        public string HomePostalCode { get; set; }

        [LDisplay("OtherAddress")]
        [StringLength(123, ErrorMessage = "Girilen değer 123 karakterden büyük olamaz. ")]
        public string OtherAddress { get; set; }

        [LDisplay("Country")]
        public CountryDTO OtherCountry { get; set; }

        [LDisplay("Country")]
        public Nullable<Int32> OtherCountryCode { get; set; }

        [LDisplay("OtherCityCode")]
        [StringLength(8, ErrorMessage = "Girilen 8 karakterden büyük olamaz. değer ")]
        public string OtherCityCode { get; set; }

        [LDisplay("City")]
        public CityDTO OtherCity { get; set; }

        [LDisplay("Town")]
        public TownDTO OtherTown { get; set; }

        public Nullable<Int32> OtherTownCode { get; set; }

        [LDisplay("Locality")]
        public LocalityDTO OtherLocality { get; set; }
        
        public Nullable<Int32> OtherLocalityCode { get; set; }

        [LDisplay("PostalCode")]
        [StringLength(10, ErrorMessage = "Girilen değer 10 karakterden büyük olamaz. ")]
        public string OtherPostalCode { get; set; }
    }
}
