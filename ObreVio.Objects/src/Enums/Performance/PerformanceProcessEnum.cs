/*
 * Steps of the performance process, numbered 1 to 5 in the order they are declared.
 */
using ObreVio.Objects.Attributes;

namespace ObreVio.Objects.Enums.Performance
{
    public enum PerformanceProcessEnum
    {
        DefineTarget = 1, SpecifyEvaluativePeople = 2, Evaluation = 3
        , EvaluationCompleted = 4, Approval = 5
    }
}
