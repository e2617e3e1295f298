/*
 * One evaluation result row for an employee in an interim period. Its display members carry
 * LDisplay keys that differ from the property names.
 */
namespace ObreVio.Objects.Domain.Performance
{
    public class PerformanceEvaluationResultDTO : IHRDTO
    {
        public int InterimPeriodEmployeeId { get; set; }
        public int EmployeeId { get; set; }
        public virtual int InterimPeriodId { get; set; }

        [LDisplay("InterimPeriod")]
        public string InterimPeriodName { get; set; }

        /// <summary>
        /// Several members are virtual, so a derived type may override them.
        /// </summary>
        public virtual int MainPeriodId { get; set; }

        [LDisplay("MainPeriod")]
        public virtual string MainPeriodName { get; set; }

        [LDisplay("GeneralEvalutionNote")]
        public virtual string EvalutionResult { get; set; }
    }
}
