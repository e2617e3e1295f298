/*
 * Serves an approver's approval steps: single steps and step details, unpaged lists, and paged
 * lists, either filtered in the database or, for the leave process types, merged in memory with
 * synthetic waiting rows built from leaves. Every query runs inside an HRSession.Run callback, and
 * all list paths share Query for filtering and ordering and ToListItem for shaping rows. Answering
 * a step goes through ApprovalBusiness, which is given the step's process type and object.
 */
using System.Collections.Generic;
using System;
using System.Linq;
using Dorlevel.Framework.Core.DataAccess.Criteria;
using Dorlevel.Framework.Resource;
using Dorlevel.HR.DataAccess;
using Dorlevel.HR.DTO.Approval;
using Dorlevel.HR.DTO.General;
using Dorlevel.HR.Entity.Approval;
using Dorlevel.HR.Entity.Employee;
using NHibernate;
using NHibernate.Criterion;
using ObreVio.Objects.Domain.Approval;
using ObreVio.Objects.Enums;
using ObreVio.Objects.UI;

namespace Dorlevel.HR.Business.Approval
{
    /// <summary>
    /// The approval instances, their steps and details: an approver's lists of steps (the
    /// criteria name the step's fields: EmployeeId is the approver), one step with its process,
    /// and the answer to a step through its process object.
    /// </summary>
    public class ApprovalInsBusiness : IDisposable
    {
        /// <summary>
        /// Returns null when no step has the id. ToStep fills the common step fields, and only the
        /// process fields and the hourly and minute flags are added here.
        /// </summary>
        public ApprovalInsDetailDTO GetApprovalInsDetail(int approvalInsStepId)
        {
            return HRSession.Run(s =>
            {
                var step = s.Get<ApprovalInsStepEntity>(approvalInsStepId);
                if (step == null) return null;
                var detail = ToStep<ApprovalInsDetailDTO>(step);
                detail.ProcessTypeId = step.ProcessTypeId;
                detail.ProcessObjectId = step.ProcessObjectId;
                // The leave is loaded by the process object id for every process type, but its
                // flags are only used for the Absence and EarnedLeaveUsage types.
                var leave = s.Get<AbsenteeEntity>(step.ProcessObjectId);
                if (leave != null && (step.ProcessTypeId == (int)ApprovalProcessTypeEnum.Absence || step.ProcessTypeId == (int)ApprovalProcessTypeEnum.EarnedLeaveUsage))
                {
                    // A null amount counts as 0. With RequestedHours 3 and RequestedMinute null,
                    // IsHourly is true and IsMinute is false.
                    detail.IsHourly = (leave.RequestedHours ?? 0) > 0;
                    detail.IsMinute = (leave.RequestedMinute ?? 0) > 0;
                }
                return detail;
            });
        }

        /// <summary>
        /// Unpaged: every step matching the filter, in the filter's order with Id as the last key.
        /// </summary>
        public List<ApprovalInsListDTO> GetApprovalInsList(FilterDTO filter)
        {
            return HRSession.Run(s => Query(s, filter, null).List<ApprovalInsStepEntity>().Select(x => ToListItem(s, x)).ToList());
        }

        public ApprovalInsStepsDTO GetApprovalInsStep(int approvalInsStepId)
        {
            return HRSession.Run(s =>
            {
                var step = s.Get<ApprovalInsStepEntity>(approvalInsStepId);
                return step == null ? null : ToStep<ApprovalInsStepsDTO>(step);
            });
        }

        /// <summary>Every stored profile photo.</summary>
        public List<EmployeePhotoEntity> GetEmployeePhotoList()
        {
            return HRSession.Run(s => s.QueryOver<EmployeePhotoEntity>().List().ToList());
        }

        /// <summary>
        /// Database paging over the steps of every process type, because no extra restriction is
        /// passed.
        /// </summary>
        public IPagedResult<ApprovalInsListDTO> GetApiInProgressSteps(FilterDTO filter)
        {
            return Page(filter, null);
        }

        /// <summary>
        /// The approver's steps of one process type. For the leave processes (requests 1, usages 2,
        /// cancellations 100) the leaves waiting for the employee's supervisor outside the approval
        /// engine come too, as rows without an instance (AppInsMasterId 0) whose step id is the
        /// leave's id: the "0_id" items of the bulk answers.
        /// </summary>
        public IPagedResult<ApprovalInsListDTO> GetApiInProgressStepsByProcessType(FilterDTO filter, int processTypeId)
        {
            LeaveStateEnum waiting;
            // The process type id is read as a WaitingOperationsTypeEnum value, and only the three
            // leave types pick a leave state to look for.
            switch ((WaitingOperationsTypeEnum)processTypeId)
            {
                case WaitingOperationsTypeEnum.ABS_REQ: waiting = LeaveStateEnum.Requested; break;
                case WaitingOperationsTypeEnum.ABS_USG: waiting = LeaveStateEnum.Used; break;
                case WaitingOperationsTypeEnum.ABS_CANCEL: waiting = LeaveStateEnum.CancelledApprovalProcess; break;
                // Any other type is filtered, counted and paged in the database with no synthetic
                // rows.
                default: return Page(filter, Restrictions.Eq("ProcessTypeId", processTypeId));
            }
            return HRSession.Run(s =>
            {
                // The copied filter leaves out the order list, so the database orders only by Id.
                // The real ordering is applied in memory once the synthetic rows have been added.
                var steps = Query(s, new FilterDTO { Criteria = filter.Criteria, FilterDescriptor = filter.FilterDescriptor }, Restrictions.Eq("ProcessTypeId", processTypeId)).List<ApprovalInsStepEntity>();
                var criteria = filter.Criteria & filter.FilterDescriptor;
                // The same combined criteria that Query translates for the database is matched
                // here in memory against the synthetic rows, so both sources obey one filter.
                var leaves = WaitingLeaves(s, processTypeId, waiting).Where(r => criteria == null || criteria.Matches(r));
                // The synthetic rows are not stored anywhere, so sorting, counting and paging all
                // happen on this combined in-memory list. The ToList also runs the lazy
                // WaitingLeaves iterator while the session is still open.
                var rows = NOrder.Sort(steps.Concat(leaves).ToList(), filter.OrderList ?? new List<NOrder>()).ToList();
                // PageNo is used directly as the number of rows to skip. First takes row 0 alone,
                // and Last takes the final row alone: with 25 rows Last gives offset 24 and size
                // 1, and with 0 rows it gives offset 0 and returns nothing.
                int offset = filter.PageNo, size = filter.PageSize;
                if (filter.First) { offset = 0; size = 1; }
                else if (filter.Last) { offset = Math.Max(rows.Count - 1, 0); size = 1; }
                // The Math.Max guards stop a negative offset or size from reaching Skip or Take.
                var items = rows.Skip(Math.Max(offset, 0)).Take(Math.Max(size, 0)).Select(x => ToListItem(s, x)).ToList();
                return (IPagedResult<ApprovalInsListDTO>)new PagedResultDto<ApprovalInsListDTO>(rows.Count, offset, size, items);
            });
        }

        /// <summary>The leaves in the state that no running approval process holds, each as a waiting row of the employee's supervisor.</summary>
        private static IEnumerable<ApprovalInsStepEntity> WaitingLeaves(ISession s, int processTypeId, LeaveStateEnum state)
        {
            // A usage is checked against EarnedLeaveUsage processes and every other leave type
            // against Absence processes.
            var engine = processTypeId == (int)WaitingOperationsTypeEnum.ABS_USG ? ApprovalProcessTypeEnum.EarnedLeaveUsage : ApprovalProcessTypeEnum.Absence;
            // A cancellation has no process of its own; a request or usage may be held by one.
            var running = processTypeId == (int)WaitingOperationsTypeEnum.ABS_CANCEL ? new List<int>()
                : s.QueryOver<ApprovalInsMasterDTO>().Where(m => m.ProcessTypeId == engine && m.Status == ApprovalStatusEnum.InProgress).List().Select(m => m.ProcessObjectId).ToList();
            // This is an iterator, so nothing is queried until the caller enumerates it, and the
            // session has to stay open until then.
            foreach (var a in s.QueryOver<AbsenteeEntity>().Where(a => a.State == state).List())
            {
                var supervisor = s.Get<EmployeeAllEntity>(a.EmployeeId)?.SupervisorId;
                // A leave is skipped when its employee has no supervisor or cannot be loaded, or
                // when a running process already holds the leave.
                if (!supervisor.HasValue || running.Contains(a.AbsenteeId))
                    continue;
                // The row is addressed to the supervisor. Both its step id and its object id are
                // the leave's id, its creation date falls back to the leave's begin date when
                // RequestDate is null, and its information text is the leave's begin and
                // back-to-work times.
                yield return new ApprovalInsStepEntity
                {
                    Id = a.AbsenteeId,
                    EmployeeId = supervisor.Value,
                    StepStatus = ApprovalStatusEnum.InProgress,
                    StepCreationDate = a.RequestDate ?? a.AbsenteeBeginDate,
                    ProcessTypeId = processTypeId,
                    ProcessTypeCode = ((WaitingOperationsTypeEnum)processTypeId).ToString(),
                    ProcessObjectId = a.AbsenteeId,
                    ProcessEmployeeId = a.EmployeeId,
                    Description = state == LeaveStateEnum.CancelledApprovalProcess ? "CancelAbsentee" : null,
                    Information = a.AbsenteeBeginDate.ToString("yyyy-MM-dd HH:mm") + " - " + a.BackToWorkDate.ToString("yyyy-MM-dd HH:mm")
                };
            }
        }

        /// <summary>
        /// Gives the same result as GetApprovalInsDetail for the same step id.
        /// </summary>
        public ApprovalInsDetailDTO GetApprovalProcessObject(int approvalInsStepId)
        {
            return GetApprovalInsDetail(approvalInsStepId);
        }

        /// <summary>Answers the step with the status and moves its process on.</summary>
        public void ProcessObject(ApprovalInsDetailDTO approvalInsDetailDTO, ApprovalStatusEnum approvalStatus)
        {
            // UpdateStep receives the answer first and ProcessNextStep is called afterwards on the
            // same instance. The using block disposes that instance even when either call throws.
            using (var business = new ApprovalBusiness((ApprovalProcessTypeEnum)approvalInsDetailDTO.ProcessTypeId, approvalInsDetailDTO.ProcessObjectId))
            {
                business.UpdateStep(approvalInsDetailDTO, approvalStatus);
                business.ProcessNextStep();
            }
        }

        /// <summary>The latest approval instance of the object, or null.</summary>
        public ApprovalInsMasterDTO GetApprovalIns(int processTypeId, int processObjectId)
        {
            var type = (ApprovalProcessTypeEnum)processTypeId;
            // All instances of the type and object are loaded, and the one with the highest Id is
            // taken as the latest.
            return HRSession.Run(s => s.QueryOver<ApprovalInsMasterDTO>().Where(m => m.ProcessTypeId == type && m.ProcessObjectId == processObjectId)
                .List().OrderByDescending(m => m.Id).FirstOrDefault());
        }

        /// <summary>
        /// Releases nothing, because all data work happens inside the HRSession.Run callbacks.
        /// </summary>
        public void Dispose()
        {
        }

        /// <summary>
        /// Database paging: one count query and one page query built from the same criteria, with
        /// the same First and Last rules as the in-memory path.
        /// </summary>
        private IPagedResult<ApprovalInsListDTO> Page(FilterDTO filter, ICriterion restriction)
        {
            return HRSession.Run(s =>
            {
                var query = Query(s, filter, restriction);
                // The count runs on a clone, because setting a projection on the original would
                // turn the later page query into a row count.
                var total = Convert.ToInt32(((ICriteria)query.Clone()).SetProjection(Projections.RowCount()).UniqueResult());
                int offset = filter.PageNo, size = filter.PageSize;
                if (filter.First) { offset = 0; size = 1; }
                else if (filter.Last) { offset = Math.Max(total - 1, 0); size = 1; }
                var items = query.SetFirstResult(Math.Max(offset, 0)).SetMaxResults(Math.Max(size, 0)).List<ApprovalInsStepEntity>().Select(x => ToListItem(s, x)).ToList();
                return (IPagedResult<ApprovalInsListDTO>)new PagedResultDto<ApprovalInsListDTO>(total, offset, size, items);
            });
        }

        /// <summary>
        /// Builds the step criteria in this order: the translated filter, then the optional
        /// restriction, then the requested orders, then Id.
        /// </summary>
        private static ICriteria Query(ISession s, FilterDTO filter, ICriterion restriction)
        {
            var query = s.CreateCriteria<ApprovalInsStepEntity>();
            // The filter's Criteria and FilterDescriptor are combined and translated against
            // ApprovalInsStepEntity. When translation yields null, no where clause is added.
            var where = CriteriaTranslator.ToCriterion(typeof(ApprovalInsStepEntity), filter.Criteria & filter.FilterDescriptor);
            if (where != null) query.Add(where);
            if (restriction != null) query.Add(restriction);
            foreach (var o in filter.OrderList ?? new List<NOrder>())
            {
                var name = CriteriaTranslator.FindProperty(typeof(ApprovalInsStepEntity), o.MemberName).Name;
                // Only Desc or Descending sorts descending, and every other direction sorts
                // ascending. The member name is first resolved to the entity property's name.
                query.AddOrder(o.SortDir == NOrderDir.Desc || o.SortDir == NOrderDir.Descending ? Order.Desc(name) : Order.Asc(name));
            }
            // Id is always the last sort key, which breaks ties so that consecutive pages neither
            // repeat nor skip rows.
            query.AddOrder(Order.Asc("Id"));
            return query;
        }

        /// <summary>
        /// Both names are looked up per row in the open session. The process type name is
        /// translated through the WaitingOperationsTypeEnum value of the id, and the creation date
        /// becomes "yyyy-MM-dd HH:mm" text.
        /// </summary>
        private static ApprovalInsListDTO ToListItem(ISession s, ApprovalInsStepEntity x)
        {
            return new ApprovalInsListDTO
            {
                AppInsMasterId = x.AppInsMasterId,
                AppInsStepId = x.Id,
                EmployeeId = x.EmployeeId,
                EntityId = x.EntityId,
                EmpNameSurname = HRSession.NameOf(s, x.EmployeeId),
                ProcessTypeId = x.ProcessTypeId,
                ProcessTypeCode = x.ProcessTypeCode,
                ProcessTypeName = NLanguageResource.Translate((WaitingOperationsTypeEnum)x.ProcessTypeId),
                ProcessObjectId = x.ProcessObjectId,
                ProcessEmployeeId = x.ProcessEmployeeId,
                ProcessEmpNameSurname = HRSession.NameOf(s, x.ProcessEmployeeId),
                Description = x.Description,
                Information = x.Information,
                StepCreationDate = x.StepCreationDate.ToString("yyyy-MM-dd HH:mm")
            };
        }

        /// <summary>
        /// The new() constraint lets one mapping fill both ApprovalInsStepsDTO and its derived
        /// ApprovalInsDetailDTO. The role and status are given translated display texts beside
        /// their raw values.
        /// </summary>
        internal static T ToStep<T>(ApprovalInsStepEntity x) where T : ApprovalInsStepsDTO, new()
        {
            return new T
            {
                Id = x.Id,
                AppInsMasterId = x.AppInsMasterId,
                EmployeeId = x.EmployeeId,
                ApprovalTypeId = x.ApprovalTypeId,
                OrderNo = x.OrderNo,
                StepStatus = x.StepStatus,
                Description = x.Description,
                SubstitueRoleId = x.SubstitueRoleId,
                RoleId = x.RoleId,
                StepCreationDate = x.StepCreationDate,
                StepCreationDateString = x.StepCreationDate.ToString("yyyy-MM-dd HH:mm"),
                StepCreator = x.StepCreator,
                RoleIdDisplay = NLanguageResource.Translate(x.RoleId),
                StepStatusDisplay = NLanguageResource.Translate(x.StepStatus)
            };
        }
    }
}
