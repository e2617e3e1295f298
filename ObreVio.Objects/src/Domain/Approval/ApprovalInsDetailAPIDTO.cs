/*
 * Pairs an education request summary with approval step details in one object.
 */
using ObreVio.Objects.Domain.Education;

namespace ObreVio.Objects.Domain.Approval
{
    public class ApprovalInsDetailApiDTO : IHRDTO
    {
        public virtual EducationRequestSummaryDTO EDU_REQ { get; set; }
        public virtual ApprovalInsDetailDTO ApprovalInsDetailDTO { get; set; }
    }
}
