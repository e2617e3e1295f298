using System.Collections.Generic;
using System;
using ObreVio.Objects.Domain.Approval;
using ObreVio.Objects.Enums;

namespace Dorlevel.HR.Business.Approval
{
    // The approval process of one process object (issue 9 fills the workflow).
    public class ApprovalBusiness : IDisposable
    {
        public ApprovalBusiness()
        {
        }

        public ApprovalBusiness(ApprovalProcessTypeEnum processType)
        {
            ProcessType = processType;
        }

        public ApprovalBusiness(ApprovalProcessTypeEnum processType, int processObjectId) : this(processType)
        {
            ProcessObjectId = processObjectId;
        }

        public ApprovalProcessTypeEnum ProcessType { get; private set; }
        public int ProcessObjectId { get; private set; }

        public void UpdateStep(ApprovalInsDetailDTO detail, ApprovalStatusEnum status) { throw new NotImplementedException(); }
        public void ProcessNextStep() { throw new NotImplementedException(); }
        public bool HasApprovalDef(DateTime date) { throw new NotImplementedException(); }
        public bool HasValidDef(int processTypeId, int employeeId) { throw new NotImplementedException(); }
        public List<ApprovalInsStepsDTO> GetAllInsSteps(ApprovalInsBusiness approvalInsBusiness, int approvalInsMasterId) { throw new NotImplementedException(); }
        public bool StartApprovalProcess(int employeeId) { throw new NotImplementedException(); }

        public void Dispose()
        {
        }
    }
}
