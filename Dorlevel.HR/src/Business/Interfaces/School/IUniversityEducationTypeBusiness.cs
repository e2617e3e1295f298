/*
 * Business contract for UniversityEducationTypeDTO records keyed by int, adding nothing to
 * IBaseBusiness.
 */
using Dorlevel.HR.Business.Interfaces;
using ObreVio.Objects.Domain.Common;

namespace Dorlevel.HR.Business.Interfaces.School
{
    public interface IUniversityEducationTypeBusiness : IBaseBusiness<UniversityEducationTypeDTO, int>
    {

    }
}
