/*
 * Pairs an operator and a realization value with an evaluation score for one target group detail,
 * identified by TargetGroupDetailId. All three values are nullable.
 */
using ObreVio.Objects.Enums.Performance;

namespace ObreVio.Objects.Domain.Performance
{
    public class PerformanceEmployeeTargetGroupDetailConditionDTO
    {
        public int Id { get; set; }
        public int TargetGroupDetailId { get; set; }
        public TargetRealizationConditionOperatorEnum? Operator { get; set; }
        public double? RealizationValue { get; set; }
        public double? EvaluationScore { get; set; }
    }
}
