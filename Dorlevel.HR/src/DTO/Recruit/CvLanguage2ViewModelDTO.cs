/*
 * Second language on a CV, with the same five fields as the first and each name prefixed with
 * Language2.
 */
using ObreVio.Objects.Domain;

namespace Dorlevel.HR.DTO.Recruit
{
    public class CvLanguage2ViewModelDTO : IHRDTO
    {
        public string Language2Code { get; set; }
        public string Language2ReadingCode { get; set; }
        public string Language2WritingCode { get; set; }
        public string Language2SpeakingCode { get; set; }
        public string Language2LearnedPlace { get; set; }
    }
}
