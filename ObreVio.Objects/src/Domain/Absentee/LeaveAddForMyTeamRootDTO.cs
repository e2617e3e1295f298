/*
 * Adds a team request filter to the fields of LeaveRootDTO.
 */
namespace ObreVio.Objects.Domain.Absentee
{
    public class LeaveAddForMyTeamRootDTO : LeaveRootDTO
    {
        public MyTeamAbsenteeRequestFilterDTO MyTeamAbsenteeRequestFilter { get; set; }
    }
}
