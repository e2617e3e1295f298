/*
 * Describes one answer choice of a question, with optional weight, score and display order. It
 * holds a list of SurveyTestSubQuestionDTO items beside a nullable int HasSubQuestion value.
 */
using System.Collections.Generic;

namespace ObreVio.Objects.Domain.SurveyTest
{
    public class SurveyTestChoiceDTO : IHRDTO
    {
        public int ChoiceId { get; set; }

        public long? QuestionId { get; set; }

        public string HtmlDesc { get; set; }

        public float? Weight { get; set; }

        public float? Score { get; set; }

        public int? ChoiceOrder { get; set; }

        public List<SurveyTestSubQuestionDTO> SubQuestionList { get; set; }

        public int? HasSubQuestion { get; set; }

        public bool? MakeComplaint { get; set; }
    }
}
