/*
 * Carries a leave request or plan on the API side with non-nullable dates, and converts implicitly
 * from the web LeaveDTO so one can be passed where the other is expected. The conversion copies
 * fields one to one; only the two dates change type.
 */
using System;
using Dorlevel.HR.Business.Absentee;
using ObreVio.Objects.Domain.Absentee;
using ObreVio.Objects.Domain;

namespace Dorlevel.HR.DTO.Api.Leave
{
    /// <summary>
    /// A leave request or plan as the API's leave adapter takes it: dates are required here,
    /// unlike the web UI's LeaveDTO, which converts to it (the team form sends a LeaveDTO).
    /// </summary>
    public class LeaveApiDTO : IHRDTO
    {
        public int EmployeeId { get; set; }
        public int LeaveId { get; set; }
        public int? AbsenceTypeId { get; set; }
        public int AbsenceTypeReasonId { get; set; }
        /// <summary>
        /// Non-nullable, so a date missing from a LeaveDTO arrives here as DateTime.MinValue.
        /// </summary>
        public DateTime BeginDate { get; set; }
        public DateTime BackToWorkDate { get; set; }
        public double? RequestedDays { get; set; }
        public double? RequestedHours { get; set; }
        public int? RequestedMinute { get; set; }
        public string RequestedDurationType { get; set; }
        public string AbsenteeReason { get; set; }
        public string AddressDuringLeave { get; set; }
        public string PhoneDuringLeave { get; set; }
        public int? SubstituteEmployeeId { get; set; }
        public string RequestApprovalWithdrawReason { get; set; }
        /// <summary>
        /// True for a plan, false for a request.
        /// </summary>
        public bool IsPlan { get; set; }

        /// <summary>
        /// Implicit, so assigning or passing a LeaveDTO converts it without a cast; a null LeaveDTO
        /// converts to null.
        /// </summary>
        public static implicit operator LeaveApiDTO(LeaveDTO leave)
        {
            if (leave == null)
                return null;
            // GetValueOrDefault turns a null begin or back-to-work date into DateTime.MinValue
            // instead of throwing; every other field keeps its value and nullability.
            return new LeaveApiDTO
            {
                EmployeeId = leave.EmployeeId,
                LeaveId = leave.LeaveId,
                AbsenceTypeId = leave.AbsenceTypeId,
                AbsenceTypeReasonId = leave.AbsenceTypeReasonId,
                BeginDate = leave.BeginDate.GetValueOrDefault(),
                BackToWorkDate = leave.BackToWorkDate.GetValueOrDefault(),
                RequestedDays = leave.RequestedDays,
                RequestedHours = leave.RequestedHours,
                RequestedMinute = leave.RequestedMinute,
                RequestedDurationType = leave.RequestedDurationType,
                AbsenteeReason = leave.AbsenteeReason,
                AddressDuringLeave = leave.AddressDuringLeave,
                PhoneDuringLeave = leave.PhoneDuringLeave,
                SubstituteEmployeeId = leave.SubstituteEmployeeId,
                RequestApprovalWithdrawReason = leave.RequestApprovalWithdrawReason,
                IsPlan = leave.IsPlan
            };
        }
    }
}
