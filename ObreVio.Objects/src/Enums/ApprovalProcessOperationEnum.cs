/*
 * Two operations on an approval process: Approve is 1 and Reject is 2.
 */
namespace ObreVio.Objects.Enums
{
    public enum ApprovalProcessOperationEnum
    {
        Approve = 1,
        Reject = 2
    }
}
