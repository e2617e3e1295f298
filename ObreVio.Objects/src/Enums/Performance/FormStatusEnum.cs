/*
 * Form status where the default value 0 means Cancelled, not Active.
 */
using ObreVio.Objects.Attributes;

namespace ObreVio.Objects.Enums.Performance
{
    public enum FormStatusEnum
    {
        Cancelled = 0,
        Active = 1
    }
}
