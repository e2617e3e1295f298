/*
 * One evaluator's entry for a target detail, keyed by EvaluatorCode and EmployeeTargetDetailCode,
 * with an optional scale, score, comment and realization value.
 */
namespace ObreVio.Objects.Domain.Performance
{
    public class PerformanceEmpTargetDetailsEvaluationDTO : IHRDTO
    {
        public int PerfEmpTargetDetailEvaNo { get; set; }
        public int EvaluatorCode { get; set; }
        public int EmployeeTargetDetailCode { get; set; }
        public int? Scale { get; set; }
        public double? Score { get; set; }
        public string Comment { get; set; }

        [LDisplay("TargetRealizationValue")]
        public double? RealizationValue { get; set; }
    }
}
