using System.Collections.Generic;
using System;
using System.Linq;
using Dorlevel.Framework.Resource;
using Dorlevel.HR.Business.Absentee;
using Dorlevel.HR.DataAccess;
using Dorlevel.HR.DTO.Approval;
using Dorlevel.HR.Entity.Approval;
using Dorlevel.HR.Entity.Employee;
using Dorlevel.HR.Lib.Exception;
using Dorlevel.HR.Resource;
using NHibernate;
using ObreVio.Objects.Domain.Absentee;
using ObreVio.Objects.Domain.Approval;
using ObreVio.Objects.Enums;

namespace Dorlevel.HR.Business.Approval
{
    /// <summary>
    /// The approval process of one process object: whether a definition applies, starting the
    /// process (its first step), an approver's answer to a step and moving on from it: the next
    /// step of the definition, or the end of the process, whose outcome is written to the object
    /// (a leave request, or a leave's usage).
    /// </summary>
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

        /// <summary>Records the approver's answer on the step; only a step still waiting can be answered.</summary>
        public void UpdateStep(ApprovalInsDetailDTO detail, ApprovalStatusEnum status)
        {
            HRSession.Write(s =>
            {
                var step = s.Get<ApprovalInsStepEntity>(detail.Id);
                if (step == null || step.StepStatus != ApprovalStatusEnum.InProgress)
                    throw new HrValidationException(NLanguageResource.Translate(LangApproval.StepNotWaiting));
                step.StepStatus = status;
                if (!string.IsNullOrEmpty(detail.Description))
                    step.Description = detail.Description;
                s.Update(step);
            });
        }

        /// <summary>
        /// Moves the running process on from its current step: a rejection ends it rejected; an
        /// approval opens the definition's next step, or ends it approved after the last one.
        /// </summary>
        public void ProcessNextStep()
        {
            HRSession.Write(s =>
            {
                var master = Running(s);
                if (master == null)
                    return;
                var current = s.QueryOver<ApprovalInsStepEntity>().Where(x => x.AppInsMasterId == master.Id).List().OrderByDescending(x => x.OrderNo).FirstOrDefault();
                if (current == null || current.StepStatus == ApprovalStatusEnum.InProgress)
                    return;
                if (current.StepStatus == ApprovalStatusEnum.Approved || current.StepStatus == ApprovalStatusEnum.AutoApproved)
                    OpenStep(s, master, current.OrderNo);
                else
                    Finish(s, master, ApprovalStatusEnum.Rejected);
            });
        }

        /// <summary>Whether a definition of the process applies on the date.</summary>
        public bool HasApprovalDef(DateTime date)
        {
            return HRSession.Run(s => ValidDef(s, ProcessType, date) != null);
        }

        /// <summary>Whether a definition with steps applies today to the process type (for every employee).</summary>
        public bool HasValidDef(int processTypeId, int employeeId)
        {
            return HRSession.Run(s =>
            {
                var def = ValidDef(s, (ApprovalProcessTypeEnum)processTypeId, DateTime.Today);
                return def != null && s.QueryOver<ApprovalDefStepEntity>().Where(x => x.ApprovalDefId == def.Id).RowCount() > 0;
            });
        }

        /// <summary>The steps of the instance in order, with the role and status as shown.</summary>
        public List<ApprovalInsStepsDTO> GetAllInsSteps(ApprovalInsBusiness approvalInsBusiness, int approvalInsMasterId)
        {
            return HRSession.Run(s => s.QueryOver<ApprovalInsStepEntity>().Where(x => x.AppInsMasterId == approvalInsMasterId).List()
                .OrderBy(x => x.OrderNo).Select(ApprovalInsBusiness.ToStep<ApprovalInsStepsDTO>).ToList());
        }

        /// <summary>
        /// Starts the process of the object for the employee with the first step of today's
        /// definition; false when no definition applies.
        /// </summary>
        public bool StartApprovalProcess(int employeeId)
        {
            return HRSession.Run(s =>
            {
                var def = ValidDef(s, ProcessType, DateTime.Today);
                if (def == null)
                    return false;
                var master = new ApprovalInsMasterDTO
                {
                    Id = Leave.NextId<ApprovalInsMasterDTO>(s, "Id"),
                    ProcessTypeId = ProcessType,
                    ProcessObjectId = ProcessObjectId,
                    EmployeeId = employeeId,
                    Status = ApprovalStatusEnum.InProgress,
                    ApprovalDefId = def.Id
                };
                s.Save(master);
                OpenStep(s, master, 0);
                return true;
            }, true);
        }

        /// <summary>Ends the object's running processes as cancelled (the object went away or starts over).</summary>
        public void CancelProcess(ISession s)
        {
            foreach (var master in s.QueryOver<ApprovalInsMasterDTO>().Where(m => m.ProcessTypeId == ProcessType && m.ProcessObjectId == ProcessObjectId && m.Status == ApprovalStatusEnum.InProgress).List())
            {
                master.Status = ApprovalStatusEnum.Canceled;
                s.Update(master);
                foreach (var step in s.QueryOver<ApprovalInsStepEntity>().Where(x => x.AppInsMasterId == master.Id && x.StepStatus == ApprovalStatusEnum.InProgress).List())
                {
                    step.StepStatus = ApprovalStatusEnum.Canceled;
                    s.Update(step);
                }
            }
        }

        public void Dispose()
        {
        }

        private ApprovalInsMasterDTO Running(ISession s)
        {
            return s.QueryOver<ApprovalInsMasterDTO>().Where(m => m.ProcessTypeId == ProcessType && m.ProcessObjectId == ProcessObjectId && m.Status == ApprovalStatusEnum.InProgress)
                .List().OrderByDescending(m => m.Id).FirstOrDefault();
        }

        private static ApprovalDefEntity ValidDef(ISession s, ApprovalProcessTypeEnum type, DateTime date)
        {
            return s.QueryOver<ApprovalDefEntity>().Where(d => d.ProcessTypeId == type).List()
                .Where(d => d.BeginDate.Date <= date.Date && (!d.EndDate.HasValue || d.EndDate.Value.Date >= date.Date))
                .OrderByDescending(d => d.BeginDate).FirstOrDefault();
        }

        /// <summary>Opens the first definition step after afterOrderNo that has an approver; with none left the process ends approved.</summary>
        private void OpenStep(ISession s, ApprovalInsMasterDTO master, short afterOrderNo)
        {
            var steps = s.QueryOver<ApprovalDefStepEntity>().Where(x => x.ApprovalDefId == master.ApprovalDefId).List().Where(x => x.OrderNo > afterOrderNo).OrderBy(x => x.OrderNo);
            foreach (var defStep in steps)
            {
                var approver = Approver(s, master.EmployeeId, defStep);
                if (!approver.HasValue)
                    continue;
                s.Save(new ApprovalInsStepEntity
                {
                    Id = Leave.NextId<ApprovalInsStepEntity>(s, "Id"),
                    AppInsMasterId = master.Id,
                    EmployeeId = approver.Value,
                    OrderNo = defStep.OrderNo,
                    RoleId = defStep.RoleId,
                    SubstitueRoleId = ApprovalRoleEnum.None,
                    ApprovalTypeId = defStep.ApprovalTypeId,
                    StepStatus = ApprovalStatusEnum.InProgress,
                    StepCreationDate = DateTime.Now,
                    ProcessTypeId = (int)master.ProcessTypeId,
                    ProcessTypeCode = ((WaitingOperationsTypeEnum)(int)master.ProcessTypeId).ToString(),
                    ProcessObjectId = master.ProcessObjectId,
                    ProcessEmployeeId = master.EmployeeId,
                    EntityId = s.Get<EmployeeAllEntity>(master.EmployeeId)?.EntityId ?? 0,
                    Information = Information(s, master)
                });
                s.Flush();
                return;
            }
            Finish(s, master, ApprovalStatusEnum.Approved);
        }

        /// <summary>The approver of a definition step: the employee, their supervisor or a supervisor further up by role, else the approver named on the step.</summary>
        private static int? Approver(ISession s, int employeeId, ApprovalDefStepEntity step)
        {
            int up;
            switch (step.RoleId)
            {
                case ApprovalRoleEnum.Himself: return employeeId;
                case ApprovalRoleEnum.Supervisor: up = 1; break;
                case ApprovalRoleEnum.UpperSupervisor: up = 2; break;
                case ApprovalRoleEnum.ThirdUpperSupervisor: up = 3; break;
                default: return step.ApproverEmployeeId;
            }
            int? current = employeeId;
            for (var i = 0; i < up && current.HasValue; i++)
                current = s.Get<EmployeeAllEntity>(current.Value)?.SupervisorId;
            return current;
        }

        private static void Finish(ISession s, ApprovalInsMasterDTO master, ApprovalStatusEnum outcome)
        {
            master.Status = outcome;
            s.Update(master);
            var leave = s.Get<AbsenteeEntity>(master.ProcessObjectId);
            if (leave == null)
                return;
            var approved = outcome == ApprovalStatusEnum.Approved;
            if (master.ProcessTypeId == ApprovalProcessTypeEnum.Absence)
            {
                if (approved) Leave.Accept(leave); else Leave.Reject(leave);
            }
            else if (master.ProcessTypeId == ApprovalProcessTypeEnum.EarnedLeaveUsage)
            {
                leave.RealisationSupervisorConfirmation = approved ? ConfirmationEnum.Accepted : ConfirmationEnum.Rejected;
                leave.State = approved ? LeaveStateEnum.UsedApproved : LeaveStateEnum.Used;
            }
            else
                return;
            s.Update(leave);
        }

        /// <summary>What an approver's list shows of the object: a leave's type and dates.</summary>
        private static string Information(ISession s, ApprovalInsMasterDTO master)
        {
            var leave = s.Get<AbsenteeEntity>(master.ProcessObjectId);
            if (leave == null || (master.ProcessTypeId != ApprovalProcessTypeEnum.Absence && master.ProcessTypeId != ApprovalProcessTypeEnum.EarnedLeaveUsage))
                return null;
            var type = s.Get<AbsenceTypeDTO>(leave.AbsenceTypeId);
            return (type == null ? string.Empty : type.Name + " ") + leave.AbsenteeBeginDate.ToString("yyyy-MM-dd HH:mm") + " - " + leave.BackToWorkDate.ToString("yyyy-MM-dd HH:mm");
        }
    }
}
