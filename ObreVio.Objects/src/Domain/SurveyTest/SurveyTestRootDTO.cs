/*
 * Wraps a single SurveyTestFormDTO as the top-level survey object.
 */
namespace ObreVio.Objects.Domain.SurveyTest
{
    public class SurveyTestRootDTO : IHRDTO
    {
        public SurveyTestFormDTO SurveyTestForm { get; set; }
    }
}
