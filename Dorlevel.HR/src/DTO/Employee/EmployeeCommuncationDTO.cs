/*
 * Holds one employee's e-mails, phones and two addresses, each address split into country, city,
 * town, locality and postal code.
 */
using ObreVio.Objects.Domain;

namespace Dorlevel.HR.DTO.Employee
{
    /// <summary>The employee's e-mails, phones and addresses (the fields of 037's EmployeeCommunicationDTO and B2ECommunicationDTO), on the employee's row.</summary>
    public class EmployeeCommuncationDTO : IHRDTO
    {
        public int EmployeeId { get; set; }
        public string WorkEmail { get; set; }
        public string PersonalEmail { get; set; }
        /// <summary>
        /// Two separate internal numbers, kept as text like the other phones.
        /// </summary>
        public string Internal1 { get; set; }
        public string Internal2 { get; set; }
        public string WorkGSM { get; set; }
        public string PersonelGSM { get; set; }
        public string HomePhone { get; set; }
        public string OtherPhone { get; set; }
        public string HomeAddress { get; set; }
        /// <summary>
        /// Country, town and locality are nullable ints, while city and postal codes are strings.
        /// </summary>
        public int? HomeCountryCode { get; set; }
        public string HomeCityCode { get; set; }
        public int? HomeTownCode { get; set; }
        public int? HomeLocalityCode { get; set; }
        public string HomePostalCode { get; set; }
        /// <summary>
        /// The other address repeats the home address's fields under the Other prefix.
        /// </summary>
        public string OtherAddress { get; set; }
        public int? OtherCountryCode { get; set; }
        public string OtherCityCode { get; set; }
        public int? OtherTownCode { get; set; }
        public int? OtherLocalityCode { get; set; }
        public string OtherPostalCode { get; set; }
    }
}
