/*
 * Business contract for RecruitmentReasonDTO records keyed by int, adding nothing to
 * IBaseBusiness.
 */
using ObreVio.Objects.Domain.Recruitment;

namespace Dorlevel.HR.Business.Interfaces.Common
{
    public interface IRecruitmentReasonBusiness : IBaseBusiness<RecruitmentReasonDTO, int>
    {
    }
}
