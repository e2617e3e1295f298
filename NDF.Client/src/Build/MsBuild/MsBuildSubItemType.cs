/*
 * Holds one constant naming an ASPX code-behind sub-item type.
 */
namespace NDF.Client.Build.MsBuild
{
    public sealed class MsBuildSubItemType
    {
        public const string ASPX_CODE_BEHIND = "ASPXCodeBehind";
    }
}
