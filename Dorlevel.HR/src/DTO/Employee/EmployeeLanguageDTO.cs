/*
 * Language data of one employee: up to three languages with learned place and level codes, the
 * same fields as in EmployeeApiDTO.
 */
using ObreVio.Objects.Domain;

namespace Dorlevel.HR.DTO.Employee
{
    public class EmployeeLanguageDTO : IHRDTO
    {
        public int EmployeeId { get; set; }
        public string Language1LearnedPlace { get; set; }
        public string Language2LearnedPlace { get; set; }
        public string Language3LearnedPlace { get; set; }
        /// <summary>
        /// Each language has a code and reading, writing, speaking and general level codes, all
        /// nullable so an unknown value stays null.
        /// </summary>
        public int? Language1Code { get; set; }
        public int? Language1ReadingCode { get; set; }
        public int? Language1WritingCode { get; set; }
        public int? Language1SpeakingCode { get; set; }
        public int? Language1GeneralCode { get; set; }
        public int? Language2Code { get; set; }
        public int? Language2ReadingCode { get; set; }
        public int? Language2WritingCode { get; set; }
        public int? Language2SpeakingCode { get; set; }
        public int? Language2GeneralCode { get; set; }
        public int? Language3Code { get; set; }
        public int? Language3ReadingCode { get; set; }
        public int? Language3WritingCode { get; set; }
        public int? Language3SpeakingCode { get; set; }
        public int? Language3GeneralCode { get; set; }
    
        /// <summary>
        /// A plain settable flag; nothing here computes it from the language fields.
        /// </summary>
        public bool HasValue { get; set; }
    }
}
