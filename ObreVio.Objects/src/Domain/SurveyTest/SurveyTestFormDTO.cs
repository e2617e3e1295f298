/*
 * Bundles what one survey form shows: its header and evaluation texts, its questions, the answers
 * already held for the assignment, and a list of form answer entries. AssignmentId is an int here,
 * while the answer DTOs hold it as a long.
 */
using System.Collections.Generic;

namespace ObreVio.Objects.Domain.SurveyTest
{
    public class SurveyTestFormDTO : IHRDTO
    {
        public int SurveyTestId { get; set; }

        public int AssignmentId { get; set; }

        public string SurveyTestHeader { get; set; }

        public string EvaluationDescription { get; set; }

        public string EvaluationDetail { get; set; }

        public List<SurveyTestQuestionDTO> QuestionList { get; set; }

        public List<SurveyTestAnswerDTO> PreviousAnswerList { get; set; }

        public List<SurveyTestFormAnswerDTO> SurveyTestFormAnswerList { get; set; }
    }
}
