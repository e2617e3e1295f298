/*
 * No is 0 and Yes is 1, so the default value means No.
 */
using ObreVio.Objects.Attributes;

namespace ObreVio.Objects.Enums
{
    public enum YesNoEnum
    {
        No = 0,
        Yes = 1
    }
}
