/*
 * Yes and No are stored as 69 and 72, so the default 0 matches neither.
 */
using ObreVio.Objects.Attributes;

namespace ObreVio.Objects.Enums
{
    public enum YesNoLetterEnum
    {
        No = 72,
        Yes = 69
    }
}
