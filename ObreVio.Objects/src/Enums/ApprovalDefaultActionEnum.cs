/*
 * Default actions numbered 1 to 3: Approve, Reject and SendToSubstitueRole.
 */
namespace ObreVio.Objects.Enums
{
    public enum ApprovalDefaultActionEnum
    {
        Approve = 1,
        Reject = 2,
        SendToSubstitueRole = 3,

    }
}
