using System.Collections.Generic;
using System;
using Dorlevel.HR.DTO.Approval;
using Dorlevel.HR.DTO.General;
using Dorlevel.HR.Entity.Employee;
using ObreVio.Objects.Domain.Approval;
using ObreVio.Objects.Enums;
using ObreVio.Objects.UI;

namespace Dorlevel.HR.Business.Approval
{
    // The approval instances, their steps and details (issue 9 fills the workflow).
    public class ApprovalInsBusiness : IDisposable
    {
        public ApprovalInsDetailDTO GetApprovalInsDetail(int approvalInsStepId) { throw new NotImplementedException(); }
        public List<ApprovalInsListDTO> GetApprovalInsList(FilterDTO filter) { throw new NotImplementedException(); }
        public ApprovalInsStepsDTO GetApprovalInsStep(int approvalInsStepId) { throw new NotImplementedException(); }
        public List<EmployeePhotoEntity> GetEmployeePhotoList() { throw new NotImplementedException(); }
        public IPagedResult<ApprovalInsListDTO> GetApiInProgressSteps(FilterDTO filter) { throw new NotImplementedException(); }
        public IPagedResult<ApprovalInsListDTO> GetApiInProgressStepsByProcessType(FilterDTO filter, int processTypeId) { throw new NotImplementedException(); }
        public ApprovalInsDetailDTO GetApprovalProcessObject(int approvalInsStepId) { throw new NotImplementedException(); }
        public void ProcessObject(ApprovalInsDetailDTO approvalInsDetailDTO, ApprovalStatusEnum approvalStatus) { throw new NotImplementedException(); }
        public ApprovalInsMasterDTO GetApprovalIns(int processTypeId, int processObjectId) { throw new NotImplementedException(); }

        public void Dispose()
        {
        }
    }
}
