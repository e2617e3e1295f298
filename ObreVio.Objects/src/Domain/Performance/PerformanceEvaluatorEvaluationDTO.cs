/*
 * One evaluator's evaluations: target group evaluations plus the general evaluation and its
 * evaluator record. The form's EvaluatorEvaluationList holds these.
 */
using System.Collections.Generic;

namespace ObreVio.Objects.Domain.Performance
{
    public class PerformanceEvaluatorEvaluationDTO : IHRDTO
    {
        public IList<PerformanceEvaluationFormTargetGroupEvaluationDTO> EvaluationFormTargetGroupEvaluationList { get; set; }
        public PerformanceEmployeeEvaluationDTO EmployeeGeneralEvaluation { get; set; }
        public PerformanceEmployeeEvaluatorDTO EmployeeGeneralEvaluator { get; set; }
    }
}
