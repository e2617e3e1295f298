using ObreVio.Objects.Domain;
using ObreVio.Objects.Enums;

namespace Dorlevel.HR.DTO.Approval
{
    /// <summary>The approval instance of one process object: the head that its steps belong to.</summary>
    public class ApprovalInsMasterDTO : IHRDTO
    {
        public int Id { get; set; }
        public ApprovalProcessTypeEnum ProcessTypeId { get; set; }
        public int ProcessObjectId { get; set; }
        public int EmployeeId { get; set; }
        public ApprovalStatusEnum Status { get; set; }
        /// <summary>The definition whose steps the instance follows.</summary>
        public int ApprovalDefId { get; set; }
    }
}
