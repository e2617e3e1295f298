/*
 * Publishing kinds for approvals; SelfService is its only value.
 */
namespace Dorlevel.HR.DTO.Enums.Approval
{
    public enum PublishedTypeEnum
    {
        SelfService,
    }
}
