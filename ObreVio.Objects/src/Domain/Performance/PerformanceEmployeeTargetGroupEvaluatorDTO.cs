/*
 * Links an evaluator to an employee target group, with the evaluator type, a weight and scores.
 */
using ObreVio.Objects.Enums.Performance;

namespace ObreVio.Objects.Domain.Performance
{
    public class PerformanceEmployeeTargetGroupEvaluatorDTO : IHRDTO
    {
        public int Id { get; set; }
        public int InterimEmployeeCode { get; set; }
        public int EmployeeTargetGroupId { get; set; }
        public int EvaluatorId { get; set; }
        public int EvaluatorEmployeeCode { get; set; }
        public EvaluatorTypeEnum EvaluatorGroupType { get; set; }
        /// <summary>
        /// Score is a non-null int, while ScoreDetail keeps an optional decimal beside it.
        /// </summary>
        public int Score { get; set; }
        public decimal? ScoreDetail { get; set; }
        public int? Scale { get; set; }
        public double Weight { get; set; }
    }
}
