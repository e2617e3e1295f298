/*
 * Adds one non-menu key to the partial LangEducation class.
 */
namespace Dorlevel.HR.Resource
{
    public static partial class LangEducation
    {
        public const string EducationEvaluationRange = "LangEducation.EducationEvaluationRange";
    }
}
