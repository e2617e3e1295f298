/*
 * Holds one evaluator's score and comment for an evaluated interim-period employee. Both Score and
 * Scale are nullable.
 */
namespace ObreVio.Objects.Domain.Performance
{
    public class PerformanceEmployeeEvaluationDTO : IHRDTO
    {
        public int PerfEmployeeEvaNo { get; set; }
        public int EvaluatorCode { get; set; }
        public double? Score { get; set; }
        public string Comment { get; set; }
        public int InterimPeriodEmployeeId { get; set; } //bu alan değerlendirilen çalışanı işaret eder.

        public int? Scale { get; set; }
    }
}
