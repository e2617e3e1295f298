/*
 * Leave grid actions numbered 1 to 7, from VIEW to CANCEL.
 */
namespace ObreVio.Objects.Enums
{
    public enum LeaveGridActionEnum
    {
        VIEW = 1,
        EDIT = 2,
        APPROVE = 3,
        REJECT = 4,
        ROTATEBACK = 5,
        MAKEUSAGE = 6,
        CANCEL = 7
    }
}
