/*
 * Maximum duration units: Hour is 1 and Day is 2.
 */
namespace ObreVio.Objects.Enums
{
    public enum MaxDurationTypeEnum
    {
        Hour = 1,
        Day=2
    }
}
