/*
 * Employee identity in B2E: read the root by employee id, and save or update a single identity DTO
 * rather than a root.
 */
using ObreVio.Objects.Domain.B2E;

namespace Dorlevel.HR.Business.Interfaces.Api.B2E
{
    public interface IB2EIdentityBusiness
    {
        object GetRootById(int employeeId);
        void SaveOrUpdate(B2EIdentityDTO identity);
    }
}
