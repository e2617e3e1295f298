/*
 * Holds one answer record for a survey or test question. It ties an answer id to its question and
 * assignment, with an optional choice, free text, date and evaluation text. The chosen choice and
 * the question can also be attached as nested DTOs.
 */
using System;

namespace ObreVio.Objects.Domain.SurveyTest
{
    public class SurveyTestAnswerDTO: IHRDTO
    {
        public long AnswerId { get; set; }

        public long QuestionId { get; set; }

        public int? ChoiceId { get; set; }

        public string FreeTextArea { get; set; }

        public bool? IsCalculable { get; set; }

        public long Duration { get; set; }

        public long AssignmentId { get; set; }

        public SurveyTestChoiceDTO Choice { get; set; }

        public SurveyTestQuestionDTO Question { get; set; }

        public long? ParentQuestionId { get; set; }

        public bool MakeComplaint { get; set; }
        
        public DateTime? DateArea { get; set; }

        public string EvalTxt { get; set; }
    }
}
