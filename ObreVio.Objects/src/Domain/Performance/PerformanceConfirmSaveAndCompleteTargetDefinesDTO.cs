/*
 * Identifies the interim-period employee whose target definitions are being confirmed, with the
 * tab and button tab indexes to return to.
 */
namespace ObreVio.Objects.Domain.Performance
{
    public class PerformanceConfirmSaveAndCompleteTargetDefinesDTO : IHRDTO
    {
        public int InterimPeriodEmployeeId { get; set; }
        public int ReturnTabIndex { get; set; }
        public int ReturnButtonTabIndex { get; set; }
    }
}
