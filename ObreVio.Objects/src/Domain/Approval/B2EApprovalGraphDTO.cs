/*
 * Builds the approval graph as a list of steps. Each step prints itself as one line through
 * ToString, which joins the step number, the approver, the role, an optional substitute mark and
 * the status.
 */
using ObreVio.Resources;
using System.Collections.Generic;
using System.Text;

namespace ObreVio.Objects.Domain.Approval
{
    public class B2EApprovalGraphDTO : IHRDTO
    {
        /// <summary>
        /// Starts as an empty list, so callers can add steps without creating the list first.
        /// </summary>
        public List<B2EApprovalGraphStepDTO> Steps { get; set; } = new List<B2EApprovalGraphStepDTO>();
    }

    public class B2EApprovalGraphStepDTO : IHRDTO
    {
        public string ApproverNameSurname { get; set; }
        public string ApproverRoleDisplay { get; set; }
        public string StepStatusDisplay { get; set; }
        public int OrderNo { get; set; }
        public bool IsSubstitute { get; set; }
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            // For step 2, approver "A B", role "Manager", substitute and status "Approved", this
            // gives "2. A B (Manager) ", then " (" + SubstituteRole text + ") ", then "-
            // Approved".
            sb.Append($"{OrderNo}. {ApproverNameSurname} ({ApproverRoleDisplay}) ");
            if (IsSubstitute)
            {
                sb.Append(" (" + LLanguageResource.Translate("SubstituteRole") + ") ");
            }
            sb.Append("- " + StepStatusDisplay);

            return sb.ToString();
        }
    }
}
