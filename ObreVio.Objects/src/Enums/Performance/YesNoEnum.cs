/*
 * Here Yes is 1 and No is 2, unlike Enums.YesNoEnum, where No is 0.
 */
using ObreVio.Objects.Attributes;

namespace ObreVio.Objects.Enums.Performance
{
    public enum YesNoEnum
    {
        Yes = 1,
        No = 2
    }
}
