using System;

namespace Dorlevel.HR.Entity.Employee
{
    /// <summary>A position an employee held: from BeginDate, until EndDate (open while current).</summary>
    public class EmployeePositionHistoryEntity
    {
        public int OrgHistoryId { get; set; }
        public int EmployeeId { get; set; }
        public string PositionCode { get; set; }
        public DateTime BeginDate { get; set; }
        public DateTime? EndDate { get; set; }
    }
}
