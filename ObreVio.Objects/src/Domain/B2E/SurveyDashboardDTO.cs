/*
 * One survey assignment shown on a dashboard, with question counts, progress rate, answer status,
 * name, description, end date, link and encrypted ids.
 */
using ObreVio.Objects.Enums;
using System;

namespace ObreVio.Objects.Domain.B2E
{
    public class SurveyDashboardDTO : IHRDTO
    {
        public int? SurveyTestId { get; set; }

        public int AssignmentId { get; set; }

        public int TotalQuestion { get; set; }

        public int AnsweredQuestion { get; set; }

        /// <summary>
        /// Stored, not computed: nothing here derives it from AnsweredQuestion and TotalQuestion.
        /// </summary>
        public double ProgressRate { get; set; }

        public SurveyAnswerStatusEnum AnswerStatus { get; set; }

        public string Name { get; set; }

        public string Description { get; set; }

        public DateTime EndDate { get; set; }

        public string EvaluateLink { get; set; }
        public string EncryptedSurveyTestId { get; set; }

        public string EncryptedAssignmentId { get; set; }
    }
}
