/*
 * Education calls for B2E. They cover an employee's own and team requests, with create, update,
 * delete and cancel. Attended education, education plans and educator plans come back as paged
 * lists. A plan can be requested, and education definitions, conditions and subconditions can be
 * looked up. Requests are addressed by a string code, and employees by an int id.
 */
using System.Collections.Generic;
using ObreVio.Objects.UI;
using Dorlevel.HR.DTO.Education;
using Dorlevel.HR.DTO.General;
using ObreVio.Objects.Domain.Education;
using ObreVio.Objects.Enums.Performance;
using ObreVio.Objects.UI.ViewData;

namespace Dorlevel.HR.Business.Interfaces.Api.Education
{
    public interface IEducationBusiness
    {
        IPagedResult<EducationRequestGridDTO> GetEducationRequestList(int employeeId, FilterDTO filter);
        object GetEducationRequestByCode(string code);
        void DeleteEducationRequest(string code);
        void CancelEducationRequestParticipation(int employeeId, B2EEducationNotJoinDTO notJoin);
        void CancelEducationPlanParticipation(int employeeId, B2EEducationNotJoinDTO notJoin);
        void RequestEducation(B2EEducationRequestDTO request);
        void UpdateEducationRequest(B2EEducationRequestDTO request);
        IPagedResult<EducationRequestGridDTO> GetMyTeamEducationRequestList(int employeeId, FilterDTO filter);
        /// <summary>
        /// The team members arrive as one employeeList string rather than a collection, so its
        /// format is fixed by the implementation.
        /// </summary>
        void RequestEducationForMyTeam(B2EEducationRequestDTO request, string employeeList);
        /// <summary>
        /// p2 is typed object and travels alongside the filter.
        /// </summary>
        IPagedResult<EmployeeEducationDTO> GetMyAttendedEducationList(int employeeId, FilterDTO filter, object p2);
        IPagedResult<EducationPlanEmployeeDTO> GetMyEducationPlanList(int employeeId, FilterDTO filter);
        IPagedResult<EducatorPlanGridDTO> GetMyEducatorPlanList(int employeeId, FilterDTO filter);
        IPagedResult<EduPlanRequestDTO> GetEducationPlanList(int employeeId, FilterDTO filter);
        void RequestForEducationPlan(int employeeId, EduPlanRequestDTO request);
        object GetEducationDefinitionList(string p0);
        object GetRequestableEducationDefinitionList();
        object GetEducationConditionList(string educationDefinitionCode);
        /// <summary>
        /// condition is nullable, so callers may ask for subconditions without choosing a
        /// TargetGroupCondEnum value.
        /// </summary>
        object GetEducationSubconditionList(string educationDefinitionCode, TargetGroupCondEnum? condition);
        B2EEducationViewData GetB2EViewData(int employeeId);
    }
}
