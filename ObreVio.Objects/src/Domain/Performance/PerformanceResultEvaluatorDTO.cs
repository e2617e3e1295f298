/*
 * One evaluator's grade, given as text, and comment on a target result.
 */
namespace ObreVio.Objects.Domain.Performance
{
    public class PerformanceResultEvaluatorDTO : IHRDTO
    {
        public int EvaluatorId { get; set; }
        public string Grade { get; set; }
        public string Comment { get; set; }
    }
}
