/*
 * Leave tab indexes 0 to 3, the last being the team scheduler.
 */
namespace ObreVio.Objects.Enums
{
    public enum LeaveTabEnum
    {

        Mine = 0,

        MyTeam = 1,

        MyTeamRemainingLeave = 2,

        MyTeamScheduler = 3

    }
}
