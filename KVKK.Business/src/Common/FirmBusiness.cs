/*
 * Lists all firms from the integration chosen by PayrollIntegration.Init and copies each entity
 * into a FirmDTO; calling it before Init throws, because Instance is still null.
 */
using KVKK.Business.Integration;
using System.Collections.Generic;
using System.Linq;

namespace KVKK.Business.Common
{
    public class FirmBusiness : Interfaces.Common.IFirmBusiness
    {
        public IList<Objects.Domain.Common.FirmDTO> GetAll()
        {
            return PayrollIntegration.Instance.GetAllFirms().Select(result => Lib.Extensions.Injector.InjectFrom<Objects.Domain.Common.FirmDTO>(result)).ToList();
        }
    }
}
