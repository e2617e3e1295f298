/*
 * Result summary: evaluator names, the result for each target, the evaluated employee header, the
 * employee, and one main period scale entry.
 */
using System.Collections.Generic;

namespace ObreVio.Objects.Domain.Performance
{
    public class PerformanceResultDTO : IHRDTO
    {
        public List<string> EvaluatorNameList { get; set; }
        public List<PerformanceResultTargetDTO> PerformanceResultTargetList { get; set; }
        public PerformanceEvaluatedEmployeeDTO PerformanceEvaluatedEmployee { get; set; }
        public PerformanceEmployeeDTO PerformanceEmployee { get; set; }
        public PerformanceMainPeriodScaleDTO PerformanceMainPeriodScale { get; set; }
    }
}
