/*
 * One detail line of a target group on the form: its weight, order, explanation and object type,
 * plus an optional Sql text and a condition flag.
 */
using ObreVio.Objects.Enums.Performance;

namespace ObreVio.Objects.Domain.Performance
{
    public class PerformanceEvaluationFormTargetGroupDetailDTO : IHRDTO
    {
        public int EmployeeTargetGroupDetId { get; set; }
        public double Weight { get; set; }
        public int SequenceNo { get; set; }
        public string Explanation { get; set; }
        public string EmployeeTargetScaleExplanation { get; set; }
        public TargetGroupObjectTypeEnum ObjectType { get; set; }
        public string Sql { get; set; }
        public string RealValueDesc { get; set; }
        public bool HasCondition { get; set; }
    }
}
