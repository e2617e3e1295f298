using System;
using ObreVio.Objects.Domain;

namespace Dorlevel.HR.DTO.Absentee
{
    /// <summary>Leave days an employee earned on a date, for one absence type.</summary>
    public class EarnedLeaveDTO : IHRDTO
    {
        public int EarnedLeaveId { get; set; }
        public int EmployeeId { get; set; }
        public int AbsenceTypeId { get; set; }
        public DateTime EarnedDate { get; set; }
        public double EarnedDays { get; set; }
        public string Description { get; set; }
    }
}
