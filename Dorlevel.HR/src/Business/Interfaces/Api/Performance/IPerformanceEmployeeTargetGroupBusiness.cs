/*
 * Checks whether an employee sets targets, as supervisor, for any performance employee.
 */
namespace Dorlevel.HR.Business.Interfaces.Api.Performance
{
    public interface IPerformanceEmployeeTargetGroupBusiness
    {
        object IsEmployeeTargetSetterOfAnyPerformanceEmployeeAsSupervisor(int employeeId);
    }
}
