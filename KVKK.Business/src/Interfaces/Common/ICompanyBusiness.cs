using KVKK.Business.Integration;
using System.Collections.Generic;
using System.Linq;

namespace KVKK.Business.Interfaces.Common
{
    /// <summary>
    /// Business service for companies of a firm.
    /// </summary>
    public interface ICompanyBusiness
    {
        IList<Objects.Domain.Common.CompanyDTO> GetByFirm(int firmCode);
    }
}
