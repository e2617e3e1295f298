/*
 * Pairs one employee target group detail with a separate string object value so both travel
 * together.
 */
namespace ObreVio.Objects.Domain.Performance
{
    public class EducationTargetGroupDetailDTO : IHRDTO
    {
        public PerformanceEmployeeTargetGroupDetailDTO PerformanceEmployeeTargetGroupDetail { get; set; }

        public string ObjectValue { get; set; }
        
    }
}
