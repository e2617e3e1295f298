using System;
using ObreVio.Objects.Enums;

namespace Dorlevel.HR.Entity.Employee
{
    /// <summary>A stored absence (leave) request with its requested and approved durations.</summary>
    public class AbsenteeEntity
    {
        public virtual int AbsenteeId { get; set; }
        public virtual int EmployeeId { get; set; }
        public virtual DateTime AbsenteeBeginDate { get; set; }
        public virtual DateTime BackToWorkDate { get; set; }
        public virtual double? RequestedDays { get; set; }
        public virtual double? RequestedHours { get; set; }
        public virtual int? RequestedMinute { get; set; }
        public virtual double? ReqDays { get; set; }
        public virtual double? ReqHours { get; set; }
        public virtual ConfirmationEnum RequestSupervisorConfirmation { get; set; }
    }
}
