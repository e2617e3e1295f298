/*
 * Header data for an evaluated employee. The interim period dates are strings, not DateTime
 * values.
 */
namespace ObreVio.Objects.Domain.Performance
{
    public class PerformanceEvaluatedEmployeeDTO : IHRDTO
    {
        public string InterimPeriodName { get; set; }
        public string InterimPeriodStartDate { get; set; }
        public string InterimPeriodEndDate { get; set; }
        public string NameSurname { get; set; }
    }
}
