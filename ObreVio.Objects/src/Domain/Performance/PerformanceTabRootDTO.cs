/*
 * State for the performance tab: the selected button tab, the interim period, and whether the
 * my-team button tab is visible.
 */
namespace ObreVio.Objects.Domain.Performance
{
    public class PerformanceTabRootDTO : IHRDTO
    {
        public int SelectedButtonTabIndex { get; set; }
        public PerformanceInterimPeriodDTO PerformanceInterimPeriod { get; set; }
        public bool IsMyTeamButtonTabVisible { get; set; }
    }
}
