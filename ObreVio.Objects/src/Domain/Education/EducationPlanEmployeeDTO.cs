/*
 * One employee's place in an education plan, keyed by EmployeeId and PlanId, with the
 * participation status stored as a char and exposed as EducationPlanParticipantStatusEnum.
 */
using ObreVio.Objects.Enums;
using System;

namespace ObreVio.Objects.Domain.Education
{
    [Serializable]
    public class EducationPlanEmployeeDTO : IHRDTO
    {
        public virtual int EmployeeId { get; set; }
        public virtual int PlanId { get; set; }
        public string Code { get; set; }

        [LDisplay("EducationName")]
        public string Name { get; set; }

        [LDisplay("BeginDate")]
        public DateTime? PlanBeginDate { get; set; }

        [LDisplay("EndDate")]
        public DateTime? PlanEndDate { get; set; }

        [LDisplay("Duration")]
        public string DurationWithType { get; set; }

        public DateTime? PlanStartTime { get; set; }

        public DateTime? PlanEndTime { get; set; }

        public int? InternalPlanStatus { get; set; }
        public Char InternalPlanParticipationStatus { get; set; }

        /// <summary>
        /// The getter turns the char's code into the enum value with that number, and the setter
        /// stores the number back as a char. A stored 'C' (code 67) reads as the member whose value
        /// is 67, and the default '\0' reads as 0.
        /// </summary>
        public EducationPlanParticipantStatusEnum PlanParticipationStatus
        {
            get { return (EducationPlanParticipantStatusEnum)Enum.ToObject(typeof(EducationPlanParticipantStatusEnum), (UInt16)InternalPlanParticipationStatus); }
            set { InternalPlanParticipationStatus = (Char)(int)value; }
        }
        [LDisplay("NotJoinReason")] public string NotJoinReason { get; set; }
        /// <summary>
        /// True only when the status is Cancelled.
        /// </summary>
        public bool ShowTooltip { get { return PlanParticipationStatus == EducationPlanParticipantStatusEnum.Cancelled; } }

    }
}
