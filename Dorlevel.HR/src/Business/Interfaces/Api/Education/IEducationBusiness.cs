using Dorlevel.HR.DTO.Education;
using Dorlevel.HR.DTO.General;
using ObreVio.Objects.Domain.Education;
using ObreVio.Objects.Enums.Performance;
using ObreVio.Objects.UI.ViewData;

namespace Dorlevel.HR.Business.Interfaces.Api.Education
{
    public interface IEducationBusiness
    {
        object GetEducationRequestList(object employeeId, FilterDTO filter);
        object GetEducationRequestByCode(string code);
        void DeleteEducationRequest(string code);
        void CancelEducationRequestParticipation(object employeeId, B2EEducationNotJoinDTO notJoin);
        void CancelEducationPlanParticipation(object employeeId, B2EEducationNotJoinDTO notJoin);
        void RequestEducation(B2EEducationRequestDTO request);
        void UpdateEducationRequest(B2EEducationRequestDTO request);
        object GetMyTeamEducationRequestList(object employeeId, FilterDTO filter);
        void RequestEducationForMyTeam(B2EEducationRequestDTO request, string employeeList);
        object GetMyAttendedEducationList(object employeeId, FilterDTO filter, object p2);
        object GetMyEducationPlanList(object employeeId, FilterDTO filter);
        object GetMyEducatorPlanList(object employeeId, FilterDTO filter);
        object GetEducationPlanList(object employeeId, FilterDTO filter);
        void RequestForEducationPlan(object employeeId, EduPlanRequestDTO request);
        object GetEducationDefinitionList(string p0);
        object GetRequestableEducationDefinitionList();
        object GetEducationConditionList(string educationDefinitionCode);
        object GetEducationSubconditionList(string educationDefinitionCode, TargetGroupCondEnum condition);
        B2EEducationViewData GetB2EViewData(int employeeId);
    }
}
