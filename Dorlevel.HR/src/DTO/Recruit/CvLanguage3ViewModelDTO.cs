/*
 * Third language on a CV, with the same five fields as the first and each name prefixed with
 * Language3.
 */
using ObreVio.Objects.Domain;

namespace Dorlevel.HR.DTO.Recruit
{
    public class CvLanguage3ViewModelDTO : IHRDTO
    {
        public string Language3Code { get; set; }
        public string Language3ReadingCode { get; set; }
        public string Language3WritingCode { get; set; }
        public string Language3SpeakingCode { get; set; }
        public string Language3LearnedPlace { get; set; }
    }
}
