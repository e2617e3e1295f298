/*
 * Parameters for one grid action, mirroring the form's Mode, FormEdit, LastConfirm and
 * EvaluatorGroupType. Here Mode and the evaluator type are not nullable.
 */
using ObreVio.Objects.Enums.Performance;

namespace ObreVio.Objects.Domain.Performance
{
    public class PerformanceGridActionParametersDTO : IHRDTO
    {
        public bool Enabled { get; set; }
        public int InterimPeriodEmployeeId { get; set; }
        public PerformanceEvaluationFormEnum Mode { get; set; }
        public bool FormEdit { get; set; }
        public int EvaluatorId { get; set; }
        public EvaluatorTypeEnum EvaluatorGroupType { get; set; }
        public bool LastConfirm { get; set; }
    }
}
