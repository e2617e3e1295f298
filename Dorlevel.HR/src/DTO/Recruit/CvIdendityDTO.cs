/*
 * Identity part of a CV: UYRUGU next to Nationality, a country code, an identity number, and the
 * date, country and city of birth, all as strings.
 */
using ObreVio.Objects.Domain;

namespace Dorlevel.HR.DTO.Recruit
{
    public class CvIdendityDTO : IHRDTO
    {
        public string UYRUGU { get; set; }
        public string Nationality { get; set; }
        public string CountryCode { get; set; }
        public string IdentityNo { get; set; }
        public string DateOfBirth { get; set; }
        public string CountryOfBirthCode { get; set; }
        public string CityOfBirthCode { get; set; }
    }
}
