/*
 * Currencies numbered 0 to 2: TL, USD and EUR.
 */
namespace ObreVio.Objects.Enums
{
    public enum CurrencyTypeEnum
    {
        TL = 0,

        USD = 1,

        EUR = 2,
    }
}
