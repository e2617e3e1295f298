using Dorlevel.HR.DTO.General;

namespace Dorlevel.HR.Business.Interfaces.Api.Finance
{
    public interface IAdvanceBusiness
    {
        object GetAdvanceRequests(object employeeId, FilterDTO filter);
    }
}
