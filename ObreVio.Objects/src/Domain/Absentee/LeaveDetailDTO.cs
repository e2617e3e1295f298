/*
 * Describes one absence entry for display, keeping the requested dates and times apart from the
 * realised ones. It also carries the state as both an enum and a text description, whether the
 * entry is a plan, and whether an approval graph exists for the request.
 */
using ObreVio.Objects.Enums;
using System;

namespace ObreVio.Objects.Domain.Absentee
{
    [Serializable]
    public class LeaveDetailDTO : IHRDTO
    {
        public int EmployeeAbsenteeId { get; set; }
        public int? EmployeeId { get; set; }
        public bool IsPlan { get; set; }
        public DateTime? RequestDate { get; set; }
        public DateTime? AbsenteeBeginDate { get; set; }
        public DateTime? BackToWorkDate { get; set; }
        /// <summary>
        /// The Request fields hold what was asked for, and the Real and Realisation fields below
        /// hold what was actually taken.
        /// </summary>
        public DateTime? RequestBeginTime { get; set; }
        public DateTime? RequestEndTime { get; set; }
        public int AbsenteeTypeId { get; set; }
        public string AbsenceTypeName { get; set; }
        public DateTime? RealBeginTime { get; set; }
        public DateTime? RealEndTime { get; set; }
        public DateTime? RealisationBeginDate { get; set; }
        public DateTime? RealisationBackToWorkDate { get; set; }
        public string DurationInfo { get; set; }
        public string AbsenteeReason { get; set; }
        /// <summary>
        /// This is a text description held next to State, and it is filled separately rather than
        /// derived from it.
        /// </summary>
        public string StateDesc { get; set; }
        public LeaveStateEnum State { get; set; }
        public bool HasRequestApprovalGraph { get; set; }
    }
}
