/*
 * Serializable scheduler filter that holds an employee id, a department, a position and a level as
 * strings, and flags for passive records and for showing planned, requested and realised entries.
 */
using System;

namespace ObreVio.Objects.Domain.Absentee
{
    [Serializable]
    public class SchedulerFilterDTO : IHRDTO
    {
        public int EmployeeId { get; set; }
        public string DepartmentCode { get; set; }
        public string PositionCode { get; set; }
        public string Level { get; set; }
        public bool SearchPassive { get; set; }
        public bool ShowPlanned { get; set; }
        public bool ShowRequested { get; set; }
        public bool ShowRealized { get; set; }
    }
}
