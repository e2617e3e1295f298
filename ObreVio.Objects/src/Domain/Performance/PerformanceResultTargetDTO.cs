/*
 * One target in a result, with its number, group id, group name and group total, and the grade
 * each evaluator gave.
 */
using System.Collections.Generic;

namespace ObreVio.Objects.Domain.Performance
{
    public class PerformanceResultTargetDTO :IHRDTO
    {
        public List<PerformanceResultEvaluatorDTO> PerformanceResultEvaluatorList { get; set; }
        public string Target { get; set; }
        public int TargetNo { get; set; }
        public int GroupId { get; set; }
        public int GroupTotal { get; set; }
        public string GroupName { get; set; }
    }
}
