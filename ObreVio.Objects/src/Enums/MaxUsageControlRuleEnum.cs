/*
 * Two rules for when usage passes a maximum: alert and continue, or alert and stop.
 */
namespace ObreVio.Objects.Enums
{
    public enum MaxUsageControlRuleEnum
    {
        AlertAndContinueProcess=1,
        AlertAndStopProcess=2
    }
}
