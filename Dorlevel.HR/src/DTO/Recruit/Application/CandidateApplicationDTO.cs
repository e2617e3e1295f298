/*
 * Links an account and a CV to an advertisement, all three as string codes.
 */
namespace Dorlevel.HR.DTO.Recruit.Application
{
    public class CandidateApplicationDTO
    {
    
        public string AccountId { get; set; }
        public string CvCode { get; set; }
        public string AdvertisementCode { get; set; }
    }
}
