/*
 * Duration units from day to year whose values are char codes of single letters.
 */
namespace ObreVio.Objects.Enums
{
    public enum DurationTypeEnum
    {
        Day = 'G',

        Hour = 'S',

        Minute = 'D',

        Week = 'H',

        Month = 'A',

        Quarter = 'C',

        Year = 'Y'
    }
}
