using Dorlevel.HR.Business.Absentee;
using ObreVio.Objects.Domain;

namespace Dorlevel.HR.DTO.Api.Leave
{
    public class LeaveApiDTO : IHRDTO
    {
        public string EmployeeId { get; set; }
        public string LeaveId { get; set; }
        public string RequestApprovalWithdrawReason { get; set; }
        public string BeginDate { get; set; }
        public string BackToWorkDate { get; set; }
        public string RequestedHours { get; set; }
        public string RequestedMinute { get; set; }
        public string RequestedDurationType { get; set; }
    }
}
