using ObreVio.Objects.Domain.B2E;

namespace Dorlevel.HR.Business.Interfaces.Api.B2E
{
    public interface IB2EIdentityBusiness
    {
        object GetRootById(object employeeId);
        void SaveOrUpdate(B2EIdentityDTO identity);
    }
}
