/*
 * Declares approval actions on absences: approve or reject a detail, list in-progress items for an
 * employee as of a step date, check whether an approval definition exists, and fetch one step's
 * detail.
 */
using Dorlevel.HR.DTO.Approval;
using ObreVio.Objects.Domain.Approval;
using System;
using System.Collections.Generic;

namespace Dorlevel.HR.Business.Adapters.Absence
{
    public interface IAbsenceApprovalActionsAdapter : IBusinessAdapter
    {
        void Approve(ApprovalInsDetailDTO detail);
        void Reject(ApprovalInsDetailDTO detail);
        /// <summary>
        /// Callers that omit isTeamIncluded pass false.
        /// </summary>
        List<ApprovalInsListDTO> GetInProgress(int employeeId, DateTime stepDate, bool isTeamIncluded = false);
        bool HasApprovalDefinition();
        ApprovalInsDetailDTO GetDetail(int stepId);
    }
}
