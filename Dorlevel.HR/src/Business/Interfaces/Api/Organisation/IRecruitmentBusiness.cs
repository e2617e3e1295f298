/*
 * Recruitment calls for an employee: a paged request list, plus add, update, delete and reading
 * one request as a RecruitmentRootDTO. Work experience types and languages by id are also read
 * here. Add and update both take the whole root rather than its parts.
 */
using ObreVio.Objects.Domain.Common;
using System.Collections.Generic;
using ObreVio.Objects.UI;
using Dorlevel.HR.DTO.General;
using ObreVio.Objects.Domain.Recruitment;

namespace Dorlevel.HR.Business.Interfaces.Api.Organisation
{
    public interface IRecruitmentBusiness
    {
        IPagedResult<RecruitmentDTO> GetRecruitmentRequestList(int employeeId, FilterDTO filter);
        IPagedResult<WorkExperienceTypeDTO> GetWorkExperienceTypeList(FilterDTO filter);
        void DeleteRecruitmentRequest(int id);
        void AddRecruitmentRequest(RecruitmentRootDTO request);
        void UpdateRecruitmentRequest(RecruitmentRootDTO request);
        RecruitmentRootDTO GetRequest(int id);
        object GetLanguages(int id);
    }
}
