/*
 * Describes one question of a survey or test: its text, order, type, weight, score range, duration
 * and mandatory flag. Its choices are kept as a typed ChoiceList and also as several string
 * fields.
 */
using System.Collections.Generic;

namespace ObreVio.Objects.Domain.SurveyTest
{
    public class SurveyTestQuestionDTO : IHRDTO
    {
        public long QuestionId { get; set; }

        public int SurveyTestId { get; set; }

        public string HtmlDesc { get; set; }

        public int SubQuestionCount { get; set; }

        public int? QuestionOrder { get; set; }

        public int? QuestionTypeId { get; set; }

        public double? Weight { get; set; }

        public long? GroupId { get; set; }

        public int? Duration { get; set; }

        public bool? IsMandatory { get; set; }

        public long? ParentChoiceId { get; set; }

        /// <summary>
        /// Choice data also appears here as four string properties next to ChoiceList. This class
        /// defines no format or separator for them and does not keep them in step with the list.
        /// </summary>
        public string ChoiceIdArray { get; set; }

        public string ChoiceComplaintArray { get; set; }

        public string ChoiceArray { get; set; }

        public string ChoiceScoreArray { get; set; }

        public int? RelatedContactId { get; set; }

        public double? MaxScore { get; set; }

        public double? MinScore { get; set; }

        public long UID { get; set; }

        public List<SurveyTestChoiceDTO> ChoiceList { get; set; }
    }
}
