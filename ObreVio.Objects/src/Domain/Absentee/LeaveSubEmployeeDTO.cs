/*
 * Serializable row that describes one absentee record of an employee: request and realisation
 * dates, reason, state with its text, two flags on approval processes, and a map of grid actions.
 */
using System;
using System.Collections.Generic;
using ObreVio.Objects.Enums;

namespace ObreVio.Objects.Domain.Absentee
{
    [Serializable]
    public class LeaveSubEmployeeDTO : IHRDTO
    {
        public int AbsenteeId { get; set; }
        public int EmployeeId { get; set; }
        public DateTime? RequestDate { get; set; }

        public string DemandantName { get; set; }
        public AbsenceTypeDTO AbsenceType { get; set; }
        /// <summary>
        /// Unlike in LeaveDTO, the requested begin and back-to-work dates are not nullable here, so
        /// an unset value reads as DateTime.MinValue.
        /// </summary>
        public DateTime AbsenteeBeginDate { get; set; }
        public DateTime BackToWorkDate { get; set; }
        public DateTime? RealisationBeginDate { get; set; }
        public DateTime? RealisationBackToWorkDate { get; set; }
        public string DurationInfo { get; set; }
        public DateTime? RealBeginTime { get; set; }
        public DateTime? RealEndTime { get; set; }

        public string AbsenteeReason { get; set; }

        public string RequestSupervisorConfirmationDisplay { get; set; }

        public LeaveStateEnum State { get; set; }
        public string StateDesc { get; set; }

        public bool HasApprovalProcessAbsenceRequest { get; set; }

        public bool HasApprovalProcessAbsenceUsage { get; set; }

        /// <summary>
        /// Dictionary from int keys to int values; it stays null unless set.
        /// </summary>
        public Dictionary<int, int> GridActions { get; set; }
        public int? Selected { get; }
    }
}
