/*
 * Quality duration units, month, year or infinite, stored as char codes.
 */
namespace ObreVio.Objects.Enums
{
    public enum QualityDurationTypeEnum
    {
        Month = 'A',

        Year = 'Y',

        Infinite = 'S'
    }
}
