/*
 * Declares the firm-based company lookups for the Dorlevel and BP sources.
 */
using KVKK.Entity.Common;
using System.Collections.Generic;

namespace KVKK.DataAccess.Common
{
    public interface ICompanyRepository : IRepository
    {
        IList<CompanyEntity> GetByFirmForDorlevel(int firmCode);
        IList<CompanyEntity> GetByFirmForBP(int firmCode);
    }
}
