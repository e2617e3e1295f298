/*
 * Employee bank accounts in B2E: read the root by employee id, and save or update a whole root
 * through SaveOrUpdateTemp.
 */
using ObreVio.Objects.Domain.B2E;

namespace Dorlevel.HR.Business.Interfaces.Api.B2E
{
    public interface IB2EBankAccountBusiness
    {
        object GetRootById(int employeeId);
        void SaveOrUpdateTemp(B2EBankAccountsRootDTO root);
    }
}
