/*
 * Results for one target detail, with its explanation, the scale list and an IsScore flag.
 */
using System.Collections.Generic;

namespace ObreVio.Objects.Domain.Performance
{
    public class PerformanceTargetBasedEvaluationModelDTO : IHRDTO
    {
        public IList<PerformanceTargetBasedEvaluationResultDTO> TargetBasedEvaluationResultList { get; set; }
        public string EmployeeTargetGroupDetailExplanation { get; set; }
        public IList<PerformanceMainPeriodScaleDTO> ScaleList { get; set; }
        public bool IsScore { get; set; }
    }
}
