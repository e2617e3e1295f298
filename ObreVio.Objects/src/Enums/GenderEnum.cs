using ObreVio.Objects.Attributes;

namespace ObreVio.Objects.Enums
{
    /// <summary>
    /// Character codes. Male is 'E' and Female is 'K'.
    /// </summary>
    public enum GenderEnum
    {
        Male = 'E',

        Female = 'K',
        // The letters the HR validators use for the same values.
        E = Male,
        K = Female
    }
}
