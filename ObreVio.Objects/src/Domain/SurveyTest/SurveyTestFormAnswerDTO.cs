/*
 * Carries one answer as filled in on a survey form. It is keyed by question and assignment, with
 * question type, chosen choice, parent question and choice links, and a selection flag, plus
 * optional free text and date values.
 */
using System;
using ObreVio.Objects.Attributes;

namespace ObreVio.Objects.Domain.SurveyTest
{
	public class SurveyTestFormAnswerDTO : IHRDTO
	{
	    public long AnswerId { get; set; }
	    public long QuestionId { get; set; }
	    public int? QuestionTypeId { get; set; }
        public int? ChoiceId { get; set; }
        public long AssignmentId { get; set; }
        public long? ParentQuestionId { get; set; }
		public int? ParentChoiceId { get; set; }
		public bool IsSelected { get; set; }

		[LStringLength(1000)]
		public string FreeTextArea { get; set; }
	    public DateTime? DateArea { get; set; }
	}
}
