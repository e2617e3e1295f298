/*
 * Represents one detail row inside a form target group, with its weight, sequence number,
 * explanation and scale explanation text.
 */
namespace ObreVio.Objects.Domain.Performance
{
    public class PerformanceDefineTargetFormTargetGroupDetailDTO : IHRDTO
    {
        public int EmployeeTargetGroupDetId { get; set; }
        public double Weight { get; set; }
        public int SequenceNo { get; set; }
        public string Explanation { get; set; }
        public string EmployeeTargetScaleExplanation{ get; set;}
    }
}
