/*
 * Presence flag in which Absent is 0, so default(ExistOrNotExistEnum) is Absent.
 */
namespace ObreVio.Objects.Enums
{
    public enum ExistOrNotExistEnum
    {
        Absent = 0,

        Exist = 1,
    }
}
