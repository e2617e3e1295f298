/*
 * Who sets targets; the values 1, 2 and 5 match the same names in EvaluatorTypeEnum.
 */
using ObreVio.Objects.Attributes;

namespace ObreVio.Objects.Enums.Performance
{
    public enum TargetSetterTypeEnum
    {
        UpperSupervisor = 1,
        Supervisor = 2,
        Himself = 5,
    }
}
