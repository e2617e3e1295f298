/*
 * Business contract for SectorDTO records keyed by int, adding nothing to IBaseBusiness.
 */
using Dorlevel.HR.Business.Interfaces;
using Dorlevel.HR.DTO.Organization;

namespace Dorlevel.HR.Business.Interfaces.Organization
{
    public interface ISectorBusiness : IBaseBusiness<SectorDTO, int>
    {

    }
}
