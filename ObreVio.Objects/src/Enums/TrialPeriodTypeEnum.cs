/*
 * First and second trial periods, numbered 1 and 2, so they do not match TRI_PER1 and TRI_PER2 by
 * value.
 */
using ObreVio.Objects.Attributes;

namespace ObreVio.Objects.Enums
{
    public enum TrialPeriodTypeEnum
    {
        TrialPeriodFirst = 1,
        TrialPeriodSecond = 2
    }
}
