/*
 * Comparison operators for a realization condition; Equal is 0, so an unset value means Equal.
 */
using ObreVio.Objects.Attributes;

namespace ObreVio.Objects.Enums.Performance
{
    public enum TargetRealizationConditionOperatorEnum
    {
        Equal = 0,
        NotEqual = 1,
        LessThan = 2,
        GreaterThan = 3,
        LessThanOrEqual = 4,
        GreaterThanOrEqual = 5
    }
}
