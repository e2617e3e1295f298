/*
 * Carries the detail form being edited, the detail's id and its parent group code, plus the tab
 * index and URL to return to afterwards.
 */
namespace ObreVio.Objects.Domain.Performance
{
    public class EditPerformanceEmployeeTargetGroupDetailPopUpDTO
    {
        public PerformanceEmployeeTargetGroupDetailFormDTO PerformanceEmployeeTargetGroupDetailForm { get; set; }
        public int EmployeeTargetGroupDetId { get; set; }        
        public int EmployeeTargetGroupCode { get; set; }
        public int ReturnTabIndex { get; set; }
        public string ReturnUrl { get; set; }
    }
}
