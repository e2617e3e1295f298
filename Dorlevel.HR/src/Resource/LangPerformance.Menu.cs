namespace Dorlevel.HR.Resource
{
    /// <summary>Resource keys of the HR web menu (010's _MenuHR), looked up through NLanguageResource.Translate.</summary>
    public static partial class LangPerformance
    {
        public const string A_TEMPLATE = "LangPerformance.A_TEMPLATE";
        public const string BTN_MAIN_PERIOD_TEXT = "LangPerformance.BTN_MAIN_PERIOD_TEXT";
        public const string PERFORMANCE_REPORTS_TITLE = "LangPerformance.PERFORMANCE_REPORTS_TITLE";
        public const string R_APPRAISAL = "LangPerformance.R_APPRAISAL";
        public const string R_TARGET_GROUPS = "LangPerformance.R_TARGET_GROUPS";
    }
}
