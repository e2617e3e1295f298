namespace Dorlevel.HR.Resource
{
    public static class LangEducation
    {
        public const string EducationEvaluationRange = "LangEducation.EducationEvaluationRange";
    }
}
