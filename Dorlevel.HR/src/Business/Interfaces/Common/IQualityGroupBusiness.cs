/*
 * Business contract for QualityGroupDTO records keyed by string, adding nothing to IBaseBusiness.
 */
using Dorlevel.HR.Business.Interfaces;
using ObreVio.Objects.Domain.Organization;

namespace Dorlevel.HR.Business.Interfaces.Common
{
    public interface IQualityGroupBusiness : IBaseBusiness<QualityGroupDTO, string>
    {

    }
}
