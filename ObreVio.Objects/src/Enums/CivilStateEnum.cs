/*
 * Civil states whose values are the char codes of single letters.
 */
namespace ObreVio.Objects.Enums
{
    public enum CivilStateEnum
    {
        Single = 'B',

        Married = 'E',

        Widow = 'D',

        Divorced = 'O'
    }
}
