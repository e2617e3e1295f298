/*
 * Carries the starting detail form and the parent target group code for an add pop-up, plus the
 * tab index and URL to return to.
 */
namespace ObreVio.Objects.Domain.Performance
{
    public class AddPerformanceEmployeeTargetGroupDetailPopUpDTO
    {
        public PerformanceEmployeeTargetGroupDetailFormDTO InitialPerformanceEmployeeTargetGroupDetailForm { get; set; }
        public int EmployeeTargetGroupCode { get; set; }
        
        public int ReturnTabIndex { get; set; }
        public string ReturnUrl { get; set; }
    }
}
