/*
 * Pairs a LeaveDetailDTO with an AbsenteeSummaryDTO for one team member.
 */
namespace ObreVio.Objects.Domain.Absentee
{
    public class MyTeamMemberAbsenteeDTO : IHRDTO
    {
        public LeaveDetailDTO LeaveDetail { get; set; }
        public AbsenteeSummaryDTO AbsenteeSummary { get; set; }
    }
}
