/*
 * Survey answer states 0 to 2: not answered, half answered and completed.
 */
namespace ObreVio.Objects.Enums
{
    public enum SurveyAnswerStatusEnum
    {
        NotAnswered = 0,

        HalfAnswered = 1,

        AnswerCompleted = 2
    }
}
