/*
 * Business contract for DriverLicenseTypeDTO records keyed by int, adding nothing to
 * IBaseBusiness.
 */
using Dorlevel.HR.Business.Interfaces;
using ObreVio.Objects.Domain.Common;

namespace Dorlevel.HR.Business.Interfaces.Common
{
    public interface IDriverLicenseTypeBusiness : IBaseBusiness<DriverLicenseTypeDTO, int>
    {

    }
}
