namespace Dorlevel.HR.Resource
{
    public static partial class LangAbsence
    {
        public const string FullHour = "LangAbsence.FullHour";
        public const string PartialHour = "LangAbsence.PartialHour";
        public const string Day = "LangAbsence.Day";
    }
}
