using ObreVio.Objects.Domain;

namespace Dorlevel.HR.DTO.Absentee
{
    public class EarnedLeaveDTO : IHRDTO
    {
        public int EarnedLeaveId { get; set; }
    }
}
