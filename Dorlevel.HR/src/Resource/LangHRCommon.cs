namespace Dorlevel.HR.Resource
{
    public static class LangHRCommon
    {
        public const string MsgMemberHaveAnAssignment = "LangHRCommon.MsgMemberHaveAnAssignment";
        public const string Gun = "LangHRCommon.Gun";
        public const string Saat = "LangHRCommon.Saat";
    }
}
