/*
 * Returns the companies of one firm as CompanyDTOs, asking whichever integration
 * PayrollIntegration.Init installed and copying each entity through Injector; it throws if Init
 * has not yet run, because Instance is still null.
 */
using KVKK.Business.Integration;
using System.Collections.Generic;
using System.Linq;

namespace KVKK.Business.Common
{
    public class CompanyBusiness : Interfaces.Common.ICompanyBusiness
    {
        public IList<Objects.Domain.Common.CompanyDTO> GetByFirm(int firmCode)
        {
            return PayrollIntegration.Instance.GetCompanyByFirm(firmCode).Select(result => Lib.Extensions.Injector.InjectFrom<Objects.Domain.Common.CompanyDTO>(result)).ToList();
        }
    }
}
