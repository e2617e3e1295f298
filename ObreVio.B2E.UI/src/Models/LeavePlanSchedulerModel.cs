using System;

namespace ObreVio.B2E.UI
{
    /// <summary>The team scheduler's filter as the scheduler's read call posts it.</summary>
    public class LeavePlanSchedulerFilterModel
    {
        public int? EmployeeId { get; set; }
        public string DepartmentCode { get; set; }
        public string PositionCode { get; set; }
        public string Level { get; set; }
        public bool SearchPassive { get; set; }
        public bool ShowPlanned { get; set; }
        public bool ShowRequested { get; set; }
        public bool ShowRealized { get; set; }
    }

    /// <summary>One leave of a team member in the team scheduler.</summary>
    public class LeavePlanSchedulerModel
    {
        public int Id { get; set; }
        public int EmployeeId { get; set; }
        public string Title { get; set; }
        public string Description { get; set; }
        public DateTime Start { get; set; }
        public DateTime End { get; set; }
        public bool IsAllDay { get; set; }
        public int State { get; set; }
        /// <summary>The kind of entry the scheduler colours by: 1 planned, 2 requested, 3 realised.</summary>
        public int InternalAbsenteeEntryType { get; set; }
        /// <summary>The name of the leave's absence type, as the scheduler's tooltip shows it.</summary>
        public string AbsenceTypeName { get; set; }
    }
}
