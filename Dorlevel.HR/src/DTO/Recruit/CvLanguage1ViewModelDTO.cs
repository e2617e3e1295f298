/*
 * First language on a CV: its code, its reading, writing and speaking level codes, and where it
 * was learned.
 */
using ObreVio.Objects.Domain;

namespace Dorlevel.HR.DTO.Recruit
{
    public class CvLanguage1ViewModelDTO : IHRDTO
    {
        public string Language1Code { get; set; }
        public string Language1ReadingCode { get; set; }
        public string Language1WritingCode { get; set; }
        public string Language1SpeakingCode { get; set; }
        public string Language1LearnedPlace { get; set; }
    }
}
