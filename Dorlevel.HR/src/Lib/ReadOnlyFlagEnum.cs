/*
 * Declares an enum that has no named members.
 */
namespace Dorlevel.HR.Lib
{
    public enum ReadOnlyFlagEnum
    {

    }
}
