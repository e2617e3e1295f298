/*
 * Declares the approval workflow contract, built on IBusinessAdapter and addressed mainly by
 * approval instance step id. It covers checking that a step exists, reading its detail or process
 * object, approving or rejecting it, and paged listing of items in progress.
 */
using Dorlevel.HR.DTO.Approval;
using Dorlevel.HR.DTO.Api.B2E;
using Dorlevel.HR.DTO.Enums.Approval;
using Dorlevel.HR.DTO.General;
using ObreVio.Objects.Domain.Approval;
using ObreVio.Objects.Enums;
using ObreVio.Objects.UI;

namespace Dorlevel.HR.Business.Adapters.Approval
{
    public interface IApprovalActionsAdapter : IBusinessAdapter
    {
        bool IsStepExists(int approvalInsStepId);
        ApprovalInsDetailDTO GetApprovalInsDetail(int approvalInsStepId);
        IPagedResult<ApprovalInsListDTO> GetInProgresses(FilterDTO filter);
        void Approve(int approvalInsStepId);
        void Reject(int approvalInsStepId);

        bool HasApprovalProcess(int employeeId, int processTypeId);

        ApprovalInsDetailDTO GetApprovalProcessObject(int approvalInsStepId);

        void ProcessObject(ApprovalInsDetailDTO approvalInsDetailDTO, ApprovalStatusEnum approvalStatus);

        IPagedResult<ApprovalInsListDTO> GetInProgressesByProcessType(FilterDTO filter, int processTypeId);
        /// <summary>
        /// The list is passed as a single string, and action and process type as plain ints, unlike
        /// ProcessObject, which takes an ApprovalStatusEnum.
        /// </summary>
        void MultipleOperation(string list, int action, int processType);
        B2EApprovalGraphDTO GetB2EApprovalGraph(ApprovalProcessTypeEnum approvalProcessType, int processObjectId);
    }
}
