/*
 * Pairs an employee evaluator record with a performance employee record.
 */
namespace ObreVio.Objects.Domain.Performance
{
    public class PerformanceOperationsDTO : IHRDTO
    {
        public PerformanceEmployeeEvaluatorDTO PerfEmployeeEvaluator { get; set; }
        public PerformanceEmployeeDTO PerfEmployee { get; set; }
    }
}
