/*
 * Display choices numbered 0 to 2: code, name and description.
 */
namespace ObreVio.Objects.Enums
{
    public enum DisplayTypeEnum
    {
        Code = 0,

        Name = 1,

        Description = 2
    }
}
