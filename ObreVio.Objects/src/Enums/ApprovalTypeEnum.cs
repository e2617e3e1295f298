/*
 * Approval types: All is 1 and OneOfAll is 2, and no member is 0.
 */
namespace ObreVio.Objects.Enums
{
    public enum ApprovalTypeEnum
    {
        All = 1,

        OneOfAll = 2,
    }
}
