/*
 * Adds three non-menu keys to the partial LangHRCommon class, each valued LangHRCommon plus the
 * name.
 */
namespace Dorlevel.HR.Resource
{
    public static partial class LangHRCommon
    {
        public const string MsgMemberHaveAnAssignment = "LangHRCommon.MsgMemberHaveAnAssignment";
        public const string Gun = "LangHRCommon.Gun";
        public const string Saat = "LangHRCommon.Saat";
    }
}
