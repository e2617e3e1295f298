/*
 * Quality types, Technic and PersonalDevelopment, stored as char codes.
 */
namespace ObreVio.Objects.Enums
{
    public enum QualityTypeEnum
    {
        Technic = 'T',

        PersonalDevelopment = 'K',
    }
}
