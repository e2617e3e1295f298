/*
 * Four absentee mail operations numbered 0 to 3: approved, rejected, deleted and expired.
 */
namespace ObreVio.Objects.Enums
{
    public enum AbsenteeMailOperationEnum
    {
        Approved = 0,

        Rejected = 1,

        Deleted = 2,

        Expired = 3
    }
}
