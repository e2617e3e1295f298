/*
 * Wraps the approval business layer for absence workflows. It checks whether an approval
 * definition is in effect today, records an approver's decision, and reads pending steps and step
 * details. Each method creates its own ApprovalBusiness or ApprovalInsBusiness, uses it for one
 * operation and disposes it in a finally block, so it is released even when the call throws.
 * Approve and Reject share one path: validate the process type, record the decision on the step,
 * then advance the workflow. Apart from ModuleNo and ProgramNo, nothing is kept between calls.
 */
using Dorlevel.Framework.Core.DataAccess.Criteria;
using Dorlevel.Framework.Resource;
using Dorlevel.HR.Business.Approval;
using Dorlevel.HR.DTO.Approval;
using Dorlevel.HR.DTO.Enums.Approval;
using Dorlevel.HR.DTO.General;
using ObreVio.Objects.Domain.Approval;
using ObreVio.Objects.Enums;
using System;
using System.Collections.Generic;

namespace Dorlevel.HR.Business.Adapters.Absence
{
    public class AbsenceApprovalActionsAdapter : IAbsenceApprovalActionsAdapter
    {
        public short ModuleNo { get; set; }
        public int ProgramNo { get; set; }

        /// <summary>
        /// Fixed module and program numbers are set here; the public setters let callers overwrite
        /// them afterwards.
        /// </summary>
        public AbsenceApprovalActionsAdapter()
        {
            ModuleNo = 416;
            ProgramNo = 1;
        }

        #region Methods

        /// <summary>
        /// An ApprovalBusiness scoped to the Absence process type is asked whether a definition
        /// applies on DateTime.Today, which has a zero time part.
        /// </summary>
        public bool HasApprovalDefinition()
        {
            var business = new ApprovalBusiness(ApprovalProcessTypeEnum.Absence);
            
            try
            {
                var result = business.HasApprovalDef(DateTime.Today);
                return result;
            }
            finally
            {
                business.Dispose();
            }
        }

        public void Approve(ApprovalInsDetailDTO detail)
        {
            // ProcessTypeId is turned into text and parsed into the enum; a numeric id parses even
            // when no member has that value, and such a value then fails the check below.
            var type = (ApprovalProcessTypeEnum)Enum.Parse(typeof(ApprovalProcessTypeEnum), detail.ProcessTypeId.ToString());

            // Absence and Permit are the accepted types; anything else throws before a business
            // object is created, so there is nothing to dispose.
            if (type != ApprovalProcessTypeEnum.Absence && type != ApprovalProcessTypeEnum.Permit)
                throw new Exception("Only absence approvals is allowed. Please check your data.");

            var business = new ApprovalBusiness(type, detail.ProcessObjectId);

            try
            {
                // The step must be marked Approved before ProcessNextStep runs, because the
                // workflow moves on from the step's recorded status.
                business.UpdateStep(detail, ApprovalStatusEnum.Approved);
                business.ProcessNextStep();
            }
            finally
            {
                business.Dispose();
            }
        }

        public void Reject(ApprovalInsDetailDTO detail)
        {
            var type = (ApprovalProcessTypeEnum)Enum.Parse(typeof(ApprovalProcessTypeEnum), detail.ProcessTypeId.ToString());

            if (type != ApprovalProcessTypeEnum.Absence && type != ApprovalProcessTypeEnum.Permit)
                throw new Exception("Only absence approvals is allowed. Please check your data.");

            var business = new ApprovalBusiness(type, detail.ProcessObjectId);

            try
            {
                // Same sequence as Approve, with Rejected as the status stored on the step before
                // the workflow is advanced.
                business.UpdateStep(detail, ApprovalStatusEnum.Rejected);
                business.ProcessNextStep();
            }
            finally
            {
                business.Dispose();
            }
        }

        public List<ApprovalInsListDTO> GetInProgress(int employeeId, DateTime stepDate, bool isTeamIncluded = false)
        {
            if (isTeamIncluded)
                throw new NotImplementedException();

            var business = new ApprovalInsBusiness();

            try
            {
                // The "ABS_%" Like pattern limits results to the absence process type codes
                // (ABS_REQ, ABS_USG); steps are returned by OrderNo ascending.
                var filter = new FilterDTO
                {
                    Criteria = new NCriteria("EmployeeId", NCrType.Equal, employeeId) & new NCriteria("ProcessTypeCode", NCrType.Like, "ABS_%") & new NCriteria("StepStatus", NCrType.Equal, Convert.ToInt32(ApprovalStatusEnum.Pending)),
                    OrderList = new List<NOrder> { new NOrder("OrderNo", NOrderDir.Asc) }
                };
                // Steps whose StepCreationDate is later than stepDate are excluded; this condition
                // is joined to the earlier criteria with AND.
                filter.Criteria = filter.Criteria & new NCriteria("StepCreationDate", NCrType.LessThanOrEqual, stepDate);

                var list = business.GetApprovalInsList(filter);
                return list;
            }
            finally
            {
                business.Dispose();
            }
        }

        /// <summary>
        /// The step detail is read by id and returned as is; the business object is disposed after
        /// the read.
        /// </summary>
        public ApprovalInsDetailDTO GetDetail(int stepId)
        {
            var business = new ApprovalInsBusiness();

            try
            {
                var dto = business.GetApprovalInsDetail(stepId);
                return dto;
            }
            finally
            {
                business.Dispose();
            }
        }

        #endregion
    }
}
