/*
 * Confirmation states of an evaluation; 2 is skipped, and the default 0 names no state.
 */
using ObreVio.Objects.Attributes;

namespace ObreVio.Objects.Enums.Performance
{
    public enum EvaluationConfirmationEnum
    {
        Waiting = 1,
        Confirmed = 3,
        LastConfirmation = 4
    }
}
