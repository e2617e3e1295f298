using System;
using Dorlevel.HR.DTO.General;
using ObreVio.Objects.Domain.Approval;
using ObreVio.Objects.Enums;

namespace Dorlevel.HR.Business.Approval
{
    public class ApprovalInsBusiness
    {
        public object GetApprovalInsDetail(int stepId) { throw new System.NotImplementedException(); }
        public object GetApprovalInsList(FilterDTO filter) { throw new System.NotImplementedException(); }
        public void Dispose() { throw new System.NotImplementedException(); }
        public object GetApprovalInsStep(int approvalInsStepId) { throw new System.NotImplementedException(); }
        public object GetEmployeePhotoList() { throw new System.NotImplementedException(); }
        public object GetApiInProgressSteps(FilterDTO filter) { throw new System.NotImplementedException(); }
        public object GetApiInProgressStepsByProcessType(FilterDTO filter, int processTypeId) { throw new System.NotImplementedException(); }
        public ApprovalInsDetailDTO GetApprovalProcessObject(int approvalInsStepId) { throw new System.NotImplementedException(); }
        public void ProcessObject(ApprovalInsDetailDTO approvalInsDetailDTO, ApprovalStatusEnum approvalStatus) { throw new System.NotImplementedException(); }
        public object GetApprovalIns(int p0, int processObjectId) { throw new System.NotImplementedException(); }
    }
}
