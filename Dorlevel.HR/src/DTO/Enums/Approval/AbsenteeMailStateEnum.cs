/*
 * Answers written into an absence's description by EmployeeAbsenteeDAO.AddDescription.
 */
namespace Dorlevel.HR.DTO.Enums.Approval
{
    public enum AbsenteeMailStateEnum
    {
        OnayBildirim,
        Red,
    }
}
