/*
 * Group-level counterpart of the detail evaluation, holding one evaluator's optional scale, score
 * and comment for a target group.
 */
namespace ObreVio.Objects.Domain.Performance
{
    public class PerformanceEmpTargetGroupEvaluationDTO : IHRDTO
    {
        public int PerfEmpTargetGroupEvaNo { get; set; }
        public int EvaluatorCode { get; set; }
        public int EmployeeTargetGroupCode { get; set; }
        public double? Score { get; set; }
        public string Comment { get; set; }
        public int? Scale { get; set; }
    }
}
