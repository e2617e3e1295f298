/*
 * Identifies one target group detail row by its id for deletion, with the tab index and URL to
 * return to.
 */
namespace ObreVio.Objects.Domain.Performance
{
    public class DeletePerformanceEmployeeTargetGroupDetailDTO
    {
        public int EmployeeTargetGroupDetId { get; set; }
        
        public int ReturnTabIndex { get; set; }
        public string ReturnUrl { get; set; }
    }
}
