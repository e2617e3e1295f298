/*
 * Business contract for EducationLevelDTO records keyed by int, adding nothing to IBaseBusiness.
 */
using ObreVio.Objects.Domain.Common;

namespace Dorlevel.HR.Business.Interfaces.Common
{
    public interface IEducationLevelBusiness : IBaseBusiness<EducationLevelDTO, int>
    {
    }
}
