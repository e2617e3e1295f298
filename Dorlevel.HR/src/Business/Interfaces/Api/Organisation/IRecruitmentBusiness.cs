using Dorlevel.HR.DTO.General;
using ObreVio.Objects.Domain.Recruitment;

namespace Dorlevel.HR.Business.Interfaces.Api.Organisation
{
    public interface IRecruitmentBusiness
    {
        object GetRecruitmentRequestList(object employeeId, FilterDTO filter);
        object GetWorkExperienceTypeList(FilterDTO filter);
        void DeleteRecruitmentRequest(int id);
        void AddRecruitmentRequest(RecruitmentRootDTO request);
        void UpdateRecruitmentRequest(RecruitmentRootDTO request);
        RecruitmentRootDTO GetRequest(int id);
        object GetLanguages(int id);
    }
}
