/*
 * Top-level model for the evaluation page: return tab indexes, the chosen interim period id, the
 * evaluated employee's profile card and the form itself.
 */
using ObreVio.Objects.Domain.Employee;

namespace ObreVio.Objects.Domain.Performance
{
    public class PerformanceEvaluationRootDTO : IHRDTO
    {
        public int ReturnTabIndex { get; set; }
        public int ReturnButtonTabIndex { get; set; }
        public int SelectedInterimPeriodId { get; set; }
        public EmployeeProfileCardDTO EvaluatedEmployeeProfileCard { get; set; }
        public PerformanceEvaluationFormDTO PerformanceEvaluationForm { get; set; }
    }
}
