/*
 * Collar types, blue and white, stored as the char codes of single letters.
 */
namespace ObreVio.Objects.Enums
{
    public enum EmployeeCollarTypeEnum
    {
        BlueCollar = 'I',

        WhiteCollar = 'M'
    }
}
