/*
 * Business contract for OrgDepartmentDTO records keyed by string, adding nothing to IBaseBusiness.
 */
using Dorlevel.HR.Business.Interfaces;
using ObreVio.Objects.Domain.Organization;

namespace Dorlevel.HR.Business.Interfaces.Organization
{
    public interface IDepartmentBusiness : IBaseBusiness<OrgDepartmentDTO, string>
    {

    }
}
