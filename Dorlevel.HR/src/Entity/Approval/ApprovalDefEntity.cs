using System;
using ObreVio.Objects.Enums;

namespace Dorlevel.HR.Entity.Approval
{
    /// <summary>An approval definition: which process it applies to and from when until when.</summary>
    public class ApprovalDefEntity
    {
        public virtual int Id { get; set; }
        public virtual ApprovalProcessTypeEnum ProcessTypeId { get; set; }
        public virtual string Description { get; set; }
        public virtual DateTime BeginDate { get; set; }
        public virtual DateTime? EndDate { get; set; }
    }

    /// <summary>
    /// One step of an approval definition: who approves at that place, by role (the employee's
    /// supervisor, their supervisor's supervisor, the employee) or, for the other roles, the
    /// approver named on the step.
    /// </summary>
    public class ApprovalDefStepEntity
    {
        public virtual int Id { get; set; }
        public virtual int ApprovalDefId { get; set; }
        public virtual short OrderNo { get; set; }
        public virtual ApprovalRoleEnum RoleId { get; set; }
        public virtual ApprovalTypeEnum ApprovalTypeId { get; set; }
        public virtual int? ApproverEmployeeId { get; set; }
        public virtual string Description { get; set; }
    }

    /// <summary>
    /// A step of a running approval (the approver, status and order) with what the approver's
    /// lists show of its process: type, object and the employee it concerns.
    /// </summary>
    public class ApprovalInsStepEntity
    {
        public virtual int Id { get; set; }
        public virtual int AppInsMasterId { get; set; }
        public virtual int EmployeeId { get; set; }
        public virtual int EntityId { get; set; }
        public virtual short OrderNo { get; set; }
        public virtual ApprovalRoleEnum RoleId { get; set; }
        public virtual ApprovalRoleEnum SubstitueRoleId { get; set; }
        public virtual ApprovalTypeEnum ApprovalTypeId { get; set; }
        public virtual ApprovalStatusEnum StepStatus { get; set; }
        public virtual string Description { get; set; }
        public virtual string Information { get; set; }
        public virtual DateTime StepCreationDate { get; set; }
        public virtual string StepCreator { get; set; }
        public virtual int ProcessTypeId { get; set; }
        public virtual string ProcessTypeCode { get; set; }
        public virtual int ProcessObjectId { get; set; }
        public virtual int ProcessEmployeeId { get; set; }
    }
}
