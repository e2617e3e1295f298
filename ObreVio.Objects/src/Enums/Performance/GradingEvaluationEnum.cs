/*
 * Chooses whether grading is person-based or goal-group-based; 0 matches neither.
 */
using ObreVio.Objects.Attributes;

namespace ObreVio.Objects.Enums.Performance
{
    public enum GradingEvaluationEnum
    {
        PersonBased = 1,
        GoalGroupBased = 2
    }
}
