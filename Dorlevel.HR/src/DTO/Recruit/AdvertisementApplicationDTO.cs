/*
 * An application to an advertisement, given only by the CvCode.
 */
using ObreVio.Objects.Domain;

namespace Dorlevel.HR.DTO.Recruit
{
    public class AdvertisementApplicationDTO : IHRDTO
    {
        public string CvCode { get; set; }
    }
}
