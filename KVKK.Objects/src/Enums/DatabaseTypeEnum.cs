/*
 * Supported databases. Numbering starts at 1, so the default value 0 names no member.
 */
namespace KVKK.Objects.Enums
{
    public enum DatabaseTypeEnum
    {
        SqlServer = 1,
        Oracle = 2
    }
}
