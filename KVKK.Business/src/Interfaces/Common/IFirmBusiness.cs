using KVKK.Business.Integration;
using System.Collections.Generic;
using System.Linq;

namespace KVKK.Business.Interfaces.Common
{
    /// <summary>
    /// Business service for firms.
    /// </summary>
    public interface IFirmBusiness
    {
        IList<Objects.Domain.Common.FirmDTO> GetAll();
    }
}
