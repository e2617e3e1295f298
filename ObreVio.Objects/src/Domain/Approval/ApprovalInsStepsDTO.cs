/*
 * Describes one step of an approval instance: who approves it and in what role, its order number
 * and status, its time limits and reminder settings, the default action, and who created it and
 * when. Display strings for the role and status sit alongside their enum values.
 */
using ObreVio.Objects.Attributes;
using System;

namespace ObreVio.Objects.Domain.Approval
{
    [Serializable]
    public class ApprovalInsStepsDTO : IHRDTO
    {
        // The role and the step status as shown to the user (the approval graph of the HR API).
        public virtual string RoleIdDisplay { get; set; }
        public virtual string StepStatusDisplay { get; set; }
        public virtual int Id { get; set; }
        public virtual int AppInsMasterId { get; set; }
        public virtual int EmployeeId { get; set; }
        public virtual Enums.ApprovalTypeEnum ApprovalTypeId { get; set; }
        public virtual short OrderNo { get; set; }
        public virtual Enums.ApprovalStatusEnum StepStatus { get; set; }
        /// <summary>
        /// LCustomStringLength is given 450 for both of its arguments here.
        /// </summary>
        [LDisplay("Description"), LCustomStringLength(450, 450)]
        public virtual string Description { get; set; }
        /// <summary>
        /// MaxDurationPeriod is read with MaxDurationType, and RemainderDuration is read with
        /// RemainderDurationType, which uses the same MaxDurationTypeEnum.
        /// </summary>
        public virtual int MaxDurationPeriod { get; set; }
        public virtual Enums.MaxDurationTypeEnum MaxDurationType { get; set; }
        public virtual Enums.MaxDurationTypeEnum RemainderDurationType { get; set; }
        public virtual Enums.ApprovalDefaultActionEnum DefaultAction { get; set; }
        /// <summary>
        /// This holds the role of a substitute approver and uses the same enum as RoleId.
        /// </summary>
        public virtual Enums.ApprovalRoleEnum SubstitueRoleId { get; set; }
        public virtual Enums.ApprovalRoleEnum RoleId { get; set; }
        public virtual int RemainderDuration { get; set; }
        public virtual bool IsRemainderSet { get; set; }
        public virtual bool InformEmployee { get; set; }
        public virtual DateTime StepCreationDate { get; set; }
        public virtual string StepCreationDateString { get; set; }
        public virtual string StepCreator { get; set; }
    }
}
