using System;
using ObreVio.Objects.Domain.Approval;

namespace Dorlevel.HR.Business.Approval
{
    public class ApprovalBusiness
    {
        public void UpdateStep(ApprovalInsDetailDTO detail, object status) { throw new System.NotImplementedException(); }
        public void ProcessNextStep() { throw new System.NotImplementedException(); }
        public bool HasApprovalDef(DateTime today) { throw new System.NotImplementedException(); }
        public void Dispose() { throw new System.NotImplementedException(); }
        public bool HasValidDef(int processTypeId, int employeeId) { throw new System.NotImplementedException(); }
        public object GetAllInsSteps(ApprovalInsBusiness approvalInsBusiness, object id) { throw new System.NotImplementedException(); }
    
        public bool StartApprovalProcess(object employeeId) { throw new System.NotImplementedException(); }
    }
}
