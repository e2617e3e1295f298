/*
 * Marks a notification source as standard or approval; the default value 0 matches neither.
 */
namespace ObreVio.Objects.Enums.Notification
{
    public enum SourceTypeEnum
    {
        Standard = 1,
        Approval = 2
    }
}
