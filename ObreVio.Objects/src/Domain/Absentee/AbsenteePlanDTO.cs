/*
 * Describes one planned absence for an employee: its begin and end dates, the planned days, a plan
 * state, and flags for half days at either end.
 */
using ObreVio.Objects.Domain.Employee;
using ObreVio.Objects.Enums;

namespace ObreVio.Objects.Domain.Absentee
{
    public class AbsenteePlanDTO : IHRDTO
    {
        public int EmployeePlanId { get; set; }
        public int EmployeeId { get; set; }
        public virtual EmployeeSummaryDTO Employee { get; set; }
        /// <summary>
        /// This is nullable, so a plan can exist without a linked absence record.
        /// </summary>
        public virtual int? AbsenteeId { get; set; }
        public virtual System.DateTime PlanBeginDate { get; set; }
        public virtual System.DateTime PlanEndDate { get; set; }
        public virtual double? PlannedDays { get; set; }
        public virtual AbsenteePlanStateEnum State { get; set; }
        public virtual bool HalfDayBegin { get; set; }
        public virtual bool HalfDayEnd { get; set; }
    }
}
