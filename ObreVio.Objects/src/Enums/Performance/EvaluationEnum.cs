/*
 * Ranks a result in ascending order from below to above expectation, so numeric comparison follows
 * that ranking.
 */
using ObreVio.Objects.Attributes;

namespace ObreVio.Objects.Enums.Performance
{
    public enum EvaluationEnum
    {
        BelowExpectation = 1,
        MeetExpectation = 2,
        AboveExpectation = 3
    }
}
