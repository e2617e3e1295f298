/*
 * Carries two integers for the leave menu: a selected tab index and CreatedAbsenteeId.
 */
namespace ObreVio.Objects.Domain.Absentee
{
    public class LeaveMenuRootDTO : IHRDTO
    {
        public int SelectedTabIndex { get; set; }
        public int CreatedAbsenteeId { get; set; }
    }
}
