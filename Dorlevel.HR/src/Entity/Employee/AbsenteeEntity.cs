/*
 * Holds one absence request row as mapped by AbsenteeEntityMap, with its dates, requested
 * durations, usage figures, states and supervisor confirmations. All members are virtual so
 * NHibernate can proxy the entity.
 */
using System;
using ObreVio.Objects.Enums;

namespace Dorlevel.HR.Entity.Employee
{
    /// <summary>
    /// A stored absence (leave) request with its requested and approved durations, its usage
    /// (realisation) and the supervisor's answers to both.
    /// </summary>
    public class AbsenteeEntity
    {
        public virtual int AbsenteeId { get; set; }
        public virtual int EmployeeId { get; set; }
        /// <summary>
        /// These non-nullable dates read DateTime.MinValue when never set, unlike the nullable
        /// request and realisation dates.
        /// </summary>
        public virtual DateTime AbsenteeBeginDate { get; set; }
        public virtual DateTime BackToWorkDate { get; set; }
        /// <summary>
        /// Durations are nullable, so null (not given) is distinct from 0. Days and hours are
        /// fractional, while minutes are whole numbers.
        /// </summary>
        public virtual double? RequestedDays { get; set; }
        public virtual double? RequestedHours { get; set; }
        public virtual int? RequestedMinute { get; set; }
        public virtual double? ReqDays { get; set; }
        public virtual double? ReqHours { get; set; }
        /// <summary>
        /// Enum properties are not nullable, so an unset one holds the enum's zero value.
        /// </summary>
        public virtual ConfirmationEnum RequestSupervisorConfirmation { get; set; }

        public virtual int AbsenceTypeId { get; set; }
        public virtual int AbsenceTypeReasonId { get; set; }
        public virtual DateTime? RequestDate { get; set; }
        public virtual string RequestedDurationType { get; set; }
        public virtual string AbsenteeReason { get; set; }
        public virtual string AddressDuringLeave { get; set; }
        public virtual string PhoneDuringLeave { get; set; }
        /// <summary>
        /// Null when no substitute employee is named.
        /// </summary>
        public virtual int? SubstituteEmployeeId { get; set; }
        public virtual string RequestApprovalWithdrawReason { get; set; }
        public virtual LeaveStateEnum State { get; set; }
        /// <summary>
        /// RealisationState uses AbsenteeStateEnum, a different enum from the LeaveStateEnum of
        /// State.
        /// </summary>
        public virtual AbsenteeStateEnum RealisationState { get; set; }
        public virtual ConfirmationEnum RealisationSupervisorConfirmation { get; set; }
        public virtual DateTime? RealisationBeginDate { get; set; }
        public virtual DateTime? RealisationBackToWorkDate { get; set; }
        public virtual double? RealisationDays { get; set; }
        public virtual double? RealisationHours { get; set; }
        public virtual int? RealMinute { get; set; }
        /// <summary>The plan this request was made from, if any.</summary>
        public virtual int? EmployeePlanId { get; set; }
        public virtual string Description { get; set; }
    }
}
