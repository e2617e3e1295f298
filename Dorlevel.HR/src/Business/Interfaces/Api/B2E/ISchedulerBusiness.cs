/*
 * Scheduler calls: the events of one employee, and the B2E view data for that employee.
 */
using ObreVio.Objects.UI.ViewData;

namespace Dorlevel.HR.Business.Interfaces.Api.B2E
{
    public interface ISchedulerBusiness
    {
        object GetEventsByEmployeeId(int employeeId);
        B2ESchedulerViewData GetB2EViewData(int employeeId);
    }
}
