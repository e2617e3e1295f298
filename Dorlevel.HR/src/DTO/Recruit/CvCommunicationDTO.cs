/*
 * A CV's contact data: a home address with country, city, town, locality and postal codes, three
 * phone numbers, a second email and a web address. Every value is a string, so this type checks no
 * code or number.
 */
using ObreVio.Objects.Domain;

namespace Dorlevel.HR.DTO.Recruit
{
    public class CvCommunicationDTO : IHRDTO
    {
        public string HomeAddress { get; set; }
        public string HomeCountryCode { get; set; }
        public string HomeCityCode { get; set; }
        public string HomeTownCode { get; set; }
        public string HomeLocalityCode { get; set; }
        public string HomePostalCode { get; set; }
        public string HomePhone { get; set; }
        public string PersonelGSM { get; set; }
        public string OtherPhone { get; set; }
        public string SecondEmail { get; set; }
        public string WebAdress { get; set; }
    }
}
