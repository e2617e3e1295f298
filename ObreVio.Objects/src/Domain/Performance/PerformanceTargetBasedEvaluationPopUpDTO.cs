/*
 * Wraps a target-based evaluation model for a popup.
 */
namespace ObreVio.Objects.Domain.Performance
{
    public class PerformanceTargetBasedEvaluationPopUpDTO : IHRDTO
    {
        public PerformanceTargetBasedEvaluationModelDTO TargetBasedEvaluationModel { get; set; }
    }

}
