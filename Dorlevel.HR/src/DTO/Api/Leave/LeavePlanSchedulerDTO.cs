using System;
using Dorlevel.HR.Business.Absentee;
using ObreVio.Objects.Domain;
using ObreVio.Objects.Enums;

namespace Dorlevel.HR.DTO.Api.Leave
{
    /// <summary>
    /// One bar of the team's leave scheduler (as the web UI's scheduler model reads it): a plan,
    /// a request or a used leave of one employee, told apart by InternalAbsenteeEntryType.
    /// </summary>
    public class LeavePlanSchedulerDTO : IHRDTO
    {
        public int Id { get; set; }
        public int EmployeeId { get; set; }
        public string Title { get; set; }
        public string Description { get; set; }
        public DateTime Start { get; set; }
        public DateTime End { get; set; }
        public bool IsAllDay { get; set; }
        /// <summary>The leave's state (LeaveStateEnum).</summary>
        public int State { get; set; }
        /// <summary>Planned, requested or realized (AbsenteeEntryTypeEnum).</summary>
        public int InternalAbsenteeEntryType { get; set; }
        public int AbsenceTypeId { get; set; }
        /// <summary>The name of the leave's absence type (the scheduler's tooltip shows it).</summary>
        public string AbsenceTypeName { get; set; }
    }
}
