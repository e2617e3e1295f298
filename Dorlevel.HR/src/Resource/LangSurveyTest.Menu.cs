namespace Dorlevel.HR.Resource
{
    /// <summary>Resource keys of the HR web menu (010's _MenuHR), looked up through NLanguageResource.Translate.</summary>
    public static partial class LangSurveyTest
    {
        public const string M_SURVEY_TEST = "LangSurveyTest.M_SURVEY_TEST";
        public const string M_TEST_OPERATIONS = "LangSurveyTest.M_TEST_OPERATIONS";
        public const string TEST_REPORTS_TITLE = "LangSurveyTest.TEST_REPORTS_TITLE";
    }
}
