/*
 * Wraps one result for a popup. This type does not implement IHRDTO.
 */
namespace ObreVio.Objects.Domain.Performance
{
    public class PerformanceEvaluatorResultsPopUpDTO
    {
        public PerformanceResultDTO PerformanceResult { get; set; }
    }
}
