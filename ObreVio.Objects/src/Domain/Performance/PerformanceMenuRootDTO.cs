/*
 * Holds the selected tab and button tab indexes for the performance menu.
 */
namespace ObreVio.Objects.Domain.Performance
{
    public class PerformanceMenuRootDTO : IHRDTO
    {
        public int SelectedTabIndex { get; set; }
        public int SelectedButtonTabIndex { get; set; }
    }
}
