using ObreVio.Objects.Domain;

namespace Dorlevel.HR.DTO.Employee
{
    public class EmployeeLanguageDTO : IHRDTO
    {
        public string EmployeeId { get; set; }
        public string Language1LearnedPlace { get; set; }
        public string Language2LearnedPlace { get; set; }
        public string Language3LearnedPlace { get; set; }
        public string Language1Code { get; set; }
        public string Language1ReadingCode { get; set; }
        public string Language1WritingCode { get; set; }
        public string Language1SpeakingCode { get; set; }
        public string Language1GeneralCode { get; set; }
        public string Language2Code { get; set; }
        public string Language2ReadingCode { get; set; }
        public string Language2WritingCode { get; set; }
        public string Language2SpeakingCode { get; set; }
        public string Language2GeneralCode { get; set; }
        public string Language3Code { get; set; }
        public string Language3ReadingCode { get; set; }
        public string Language3WritingCode { get; set; }
        public string Language3SpeakingCode { get; set; }
        public string Language3GeneralCode { get; set; }
    
        public bool HasValue { get; set; }
    }
}
