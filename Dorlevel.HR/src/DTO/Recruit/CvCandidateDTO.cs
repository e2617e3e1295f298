/*
 * The candidate behind a CV: name, surname, email, a blacklist flag with its description, and a
 * status, each kept as a string.
 */
using ObreVio.Objects.Domain;

namespace Dorlevel.HR.DTO.Recruit
{
    public class CvCandidateDTO : IHRDTO
    {
        public string CandidateName { get; set; }
        public string CandidateSurname { get; set; }
        public string Email { get; set; }
        public string BlackList { get; set; }
        public string BlackListDesc { get; set; }
        public string CandidateStatus { get; set; }
    }
}
