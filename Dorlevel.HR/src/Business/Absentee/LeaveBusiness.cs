/*
 * Serves the leave screens: an employee's own requests and plans, a manager's view of the team's
 * requests, duration and return-to-work calculations, every state change of a request, and the
 * team scheduler with its filter data. Each state change goes through Change, which loads the
 * leave in one HRSession.Write call, lets Require check the allowed states, applies the change,
 * updates the entity and, for a supervisor's direct answer, cancels the approval process being
 * answered. Usage values come either from the model or from UseAsRequested, and Used then decides
 * between approval at once, waiting for the supervisor, or the usage approval process.
 * ActionsByState is shared read-only data behind the team grid's buttons. MultipleOperation maps
 * an operation name to one of the public state changes and runs it on each leave separately.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Dorlevel.Framework.Core.DataAccess.Criteria;
using Dorlevel.Framework.Resource;
using Dorlevel.HR.Business.Approval;
using Dorlevel.HR.Business.Interfaces.Api.Leave;
using Dorlevel.HR.DataAccess;
using Dorlevel.HR.DTO.Api.Leave;
using Dorlevel.HR.DTO.B2E;
using Dorlevel.HR.DTO.Employee;
using Dorlevel.HR.DTO.General;
using Dorlevel.HR.Entity.Employee;
using Dorlevel.HR.Lib;
using Dorlevel.HR.Lib.Exception;
using Dorlevel.HR.Lib.Helpers.B2E;
using Dorlevel.HR.Resource;
using Microsoft.AspNetCore.Mvc.Rendering;
using NHibernate;
using ObreVio.Objects.Domain.Absentee;
using ObreVio.Objects.Domain.B2E;
using ObreVio.Objects.Enums;
using ObreVio.Objects.UI;
using ObreVio.Objects.UI.ViewData;

namespace Dorlevel.HR.Business.Absentee
{
    /// <summary>
    /// The leave lists of an employee and of their team, the duration rules, the supervisor's
    /// answers to a request, its usage and its cancellation, and the team's scheduler.
    /// </summary>
    public class LeaveBusiness : ILeaveBusiness
    {
        /// <summary>
        /// Grid actions per state for the team list. A state with no entry, such as Canceled or
        /// Planned, gets an empty action set in TeamLeaves, so adding a new state here is the only
        /// way to give it buttons.
        /// </summary>
        private static readonly Dictionary<LeaveStateEnum, LeaveGridActionEnum[]> ActionsByState = new Dictionary<LeaveStateEnum, LeaveGridActionEnum[]>
        {
            { LeaveStateEnum.Requested, new[] { LeaveGridActionEnum.VIEW, LeaveGridActionEnum.APPROVE, LeaveGridActionEnum.REJECT } },
            { LeaveStateEnum.Approved, new[] { LeaveGridActionEnum.VIEW, LeaveGridActionEnum.MAKEUSAGE, LeaveGridActionEnum.CANCEL, LeaveGridActionEnum.ROTATEBACK } },
            { LeaveStateEnum.Used, new[] { LeaveGridActionEnum.VIEW, LeaveGridActionEnum.APPROVE } },
            { LeaveStateEnum.UsageApprovalProcess, new[] { LeaveGridActionEnum.VIEW, LeaveGridActionEnum.APPROVE } },
            { LeaveStateEnum.UsedApproved, new[] { LeaveGridActionEnum.VIEW, LeaveGridActionEnum.CANCEL } },
            { LeaveStateEnum.Rejected, new[] { LeaveGridActionEnum.VIEW, LeaveGridActionEnum.ROTATEBACK } },
            { LeaveStateEnum.CancelledApprovalProcess, new[] { LeaveGridActionEnum.VIEW, LeaveGridActionEnum.APPROVE, LeaveGridActionEnum.ROTATEBACK } },
            { LeaveStateEnum.CancelledApproved, new[] { LeaveGridActionEnum.VIEW, LeaveGridActionEnum.ROTATEBACK } }
        };

        #region lists

        /// <summary>The employee's requests and plans; state, when given, is a state's name or number.</summary>
        public IPagedResult<LeaveDetailDTO> GetLeaveList(int employeeId, int typeId, FilterDTO filter, string state)
        {
            // Requests and plans are read in one session. The state filter and the paging run
            // afterwards on the in-memory list.
            var items = HRSession.Run(s =>
            {
                // A typeId of 0 means every absence type. Each request is turned into a detail row
                // through Detail, which reads its absence type and approval instance.
                var list = Leave.Requests(s, employeeId).Where(a => typeId == 0 || a.AbsenceTypeId == typeId).Select(a => Detail(s, a)).ToList();
                // Plans carry no absence type, so they are added only to the unfiltered list, and
                // only while still Planned. PlanEndDate is the last day off, so the return date is
                // the next day: a plan ending on the 10th returns on the 11th. IsPlan marks these
                // rows, and their EmployeeAbsenteeId holds the plan's id.
                if (typeId == 0)
                    list.AddRange(s.QueryOver<AbsenteePlanDTO>().Where(p => p.EmployeeId == employeeId && p.State == AbsenteePlanStateEnum.Planned).List().Select(p => new LeaveDetailDTO
                    {
                        EmployeeAbsenteeId = p.EmployeePlanId,
                        EmployeeId = p.EmployeeId,
                        IsPlan = true,
                        AbsenteeBeginDate = p.PlanBeginDate,
                        BackToWorkDate = p.PlanEndDate.Date.AddDays(1),
                        DurationInfo = Leave.DurationInfo(p.PlannedDays, null, null),
                        State = LeaveStateEnum.Planned,
                        StateDesc = NLanguageResource.Translate(LeaveStateEnum.Planned)
                    }));
                return list;
            });
            // A null or empty state means no state filter.
            if (!string.IsNullOrEmpty(state))
            {
                // Enum.Parse takes a state's name in any case or a numeric string. An unknown name
                // throws ArgumentException. A number outside the enum is accepted but matches no
                // row. "Planned" keeps only the plan rows.
                var wanted = (LeaveStateEnum)Enum.Parse(typeof(LeaveStateEnum), state, true);
                items = items.Where(i => i.State == wanted).ToList();
            }
            // Paging runs after the state filter, so page counts reflect the filtered rows. The
            // order given is the begin date, newest first.
            return HRSession.Page(items, filter, new NOrder("AbsenteeBeginDate", NOrderDir.Desc));
        }

        /// <summary>
        /// The caller's level goes through unchanged, with no state filter.
        /// </summary>
        public IPagedResult<LeaveSubEmployeeDTO> GetTeamLeaveList(int employeeId, FilterDTO filter, int level)
        {
            return TeamLeaves(employeeId, filter, level, null);
        }

        /// <summary>Without the organisation manager licence only the employees reporting directly to the manager are seen.</summary>
        public IPagedResult<LeaveSubEmployeeDTO> GetTeamLeaveListWithoutOrgManLicense(int employeeId, FilterDTO filter, int level)
        {
            // The level argument is not passed on. Only level 1, the direct reports, is used.
            return TeamLeaves(employeeId, filter, 1, null);
        }

        /// <summary>
        /// leaveState is cast without a check, so a number outside the enum matches no request.
        /// </summary>
        public IPagedResult<LeaveSubEmployeeDTO> GetTeamLeaveListByLeaveState(int employeeId, FilterDTO filter, int leaveState, int level)
        {
            return TeamLeaves(employeeId, filter, level, (LeaveStateEnum)leaveState);
        }

        /// <summary>
        /// Same as the state-filtered list, with the level fixed at 1.
        /// </summary>
        public IPagedResult<LeaveSubEmployeeDTO> GetTeamLeaveListByLeaveStateWithoutOrgManLicense(int employeeId, FilterDTO filter, int leaveState, int level)
        {
            return TeamLeaves(employeeId, filter, 1, (LeaveStateEnum)leaveState);
        }

        /// <summary>The requests of the employees under the manager down to level (0: every level).</summary>
        private static IPagedResult<LeaveSubEmployeeDTO> TeamLeaves(int managerId, FilterDTO filter, int level, LeaveStateEnum? state)
        {
            // Every request is read, then filtered in memory against the keys of the team
            // dictionary.
            var items = HRSession.Run(s =>
            {
                // The team is keyed by employee id and reaches down to the given level.
                var team = HRSession.Subordinates(s, managerId, level);
                // Both approval objects are built once per call and reused for every row.
                // HasValidDef is then asked with each row's own employee.
                var requestProcess = new ApprovalBusiness(ApprovalProcessTypeEnum.Absence);
                var usageProcess = new ApprovalBusiness(ApprovalProcessTypeEnum.EarnedLeaveUsage);
                // A row needs its employee in the team and, when a state is given, that exact
                // state. GridActions maps each action's numeric value to 1: a Rejected row gets
                // the keys of VIEW and ROTATEBACK, and a state missing from ActionsByState gets an
                // empty dictionary.
                return s.QueryOver<AbsenteeEntity>().List()
                    .Where(a => team.ContainsKey(a.EmployeeId) && (!state.HasValue || a.State == state.Value))
                    .Select(a => new LeaveSubEmployeeDTO
                    {
                        AbsenteeId = a.AbsenteeId,
                        EmployeeId = a.EmployeeId,
                        RequestDate = a.RequestDate,
                        DemandantName = HRSession.NameOf(s, a.EmployeeId),
                        AbsenceType = s.Get<AbsenceTypeDTO>(a.AbsenceTypeId),
                        AbsenteeBeginDate = a.AbsenteeBeginDate,
                        BackToWorkDate = a.BackToWorkDate,
                        RealisationBeginDate = a.RealisationBeginDate,
                        RealisationBackToWorkDate = a.RealisationBackToWorkDate,
                        DurationInfo = Leave.DurationInfo(a.RequestedDays, a.RequestedHours, a.RequestedMinute),
                        AbsenteeReason = a.AbsenteeReason,
                        RequestSupervisorConfirmationDisplay = NLanguageResource.Translate(a.RequestSupervisorConfirmation),
                        State = a.State,
                        StateDesc = NLanguageResource.Translate(a.State),
                        HasApprovalProcessAbsenceRequest = requestProcess.HasValidDef((int)ApprovalProcessTypeEnum.Absence, a.EmployeeId),
                        HasApprovalProcessAbsenceUsage = usageProcess.HasValidDef((int)ApprovalProcessTypeEnum.EarnedLeaveUsage, a.EmployeeId),
                        GridActions = (ActionsByState.TryGetValue(a.State, out var actions) ? actions : new LeaveGridActionEnum[0]).ToDictionary(x => (int)x, x => 1)
                    }).ToList();
            });
            // Ordered and paged the same way as the employee's own list.
            return HRSession.Page(items, filter, new NOrder("AbsenteeBeginDate", NOrderDir.Desc));
        }

        /// <summary>
        /// AbsenceTypeName stays null when the type id has no stored type. HasRequestApprovalGraph
        /// is true only when an Absence approval instance exists for this request's id.
        /// </summary>
        private static LeaveDetailDTO Detail(ISession s, AbsenteeEntity a)
        {
            var type = s.Get<AbsenceTypeDTO>(a.AbsenceTypeId);
            return new LeaveDetailDTO
            {
                EmployeeAbsenteeId = a.AbsenteeId,
                EmployeeId = a.EmployeeId,
                RequestDate = a.RequestDate,
                AbsenteeBeginDate = a.AbsenteeBeginDate,
                BackToWorkDate = a.BackToWorkDate,
                AbsenteeTypeId = a.AbsenceTypeId,
                AbsenceTypeName = type == null ? null : type.Name,
                RealisationBeginDate = a.RealisationBeginDate,
                RealisationBackToWorkDate = a.RealisationBackToWorkDate,
                DurationInfo = Leave.DurationInfo(a.RequestedDays, a.RequestedHours, a.RequestedMinute),
                AbsenteeReason = a.AbsenteeReason,
                State = a.State,
                StateDesc = NLanguageResource.Translate(a.State),
                HasRequestApprovalGraph = new ApprovalInsBusiness().GetApprovalIns((int)ApprovalProcessTypeEnum.Absence, a.AbsenteeId) != null
            };
        }

        #endregion

        #region duration

        /// <summary>
        /// The absence type is read in its own session. Leave.Duration then counts between the two
        /// dates; dayControl is passed on unchanged.
        /// </summary>
        public double GetDuration(int absenceTypeId, DateTime beginDate, DateTime backToWorkDate, int employeeId, bool dayControl)
        {
            return Leave.Duration(HRSession.Run(s => s.Get<AbsenceTypeDTO>(absenceTypeId)), beginDate, backToWorkDate, dayControl);
        }

        /// <summary>
        /// When work starts again after a leave of duration from the begin date: hours on the same
        /// day for a same-day leave of an hourly type, else counted days (see Leave.Duration).
        /// </summary>
        public string GetBacktoWorkDate(int absenceTypeId, DateTime beginDate, DateTime backToWorkDate, double duration, int employeeId, bool dayControl)
        {
            // A type id with no stored type yields null here, which always leads to the
            // Leave.BackToWork branch.
            var type = HRSession.Run(s => s.Get<AbsenceTypeDTO>(absenceTypeId));
            // The hourly branch needs a found type, both dates on the same calendar day, and a
            // type that is neither Daily nor Weekly. Duration is then hours: a 09:00 begin with a
            // duration of 2.5 gives 11:30. Every other case lets Leave.BackToWork count the
            // duration from the begin date.
            var result = type != null && beginDate.Date == backToWorkDate.Date && type.DailyOrHourly != DailyOrHourlyEnum.Daily && type.DailyOrHourly != DailyOrHourlyEnum.Weekly
                ? beginDate.AddHours(duration)
                : Leave.BackToWork(type, beginDate, duration, dayControl);
            // The "s" format with the invariant culture gives a sortable yyyy-MM-ddTHH:mm:ss text
            // with no offset, whatever the server's culture.
            return result.ToString("s", CultureInfo.InvariantCulture);
        }

        #endregion

        #region usage, answers and cancellation

        /// <summary>The usage as the model gives it (its dates and durations); by the employee it waits for the supervisor.</summary>
        public void UpdateRealisation(LeaveApiDTO model, bool byEmployee)
        {
            Change(model.LeaveId, a =>
            {
                // A usage already reported, approved or in its approval process may be reported
                // again, and that overwrites its values.
                Require(a, LeaveStateEnum.Approved, LeaveStateEnum.Used, LeaveStateEnum.UsedApproved, LeaveStateEnum.UsageApprovalProcess);
                // The type is read through a separate HRSession.Run inside Change's write; it is
                // needed only for the computed days.
                var type = HRSession.Run(s => s.Get<AbsenceTypeDTO>(a.AbsenceTypeId));
                a.RealisationBeginDate = model.BeginDate;
                a.RealisationBackToWorkDate = model.BackToWorkDate;
                a.RealisationHours = model.RequestedHours;
                a.RealMinute = model.RequestedMinute;
                // The model's days win when given. Otherwise positive hours or minutes make an
                // hourly usage with no days. Only when days, hours and minutes are all missing or
                // zero are the days computed from the dates, with day control on. For example,
                // null days and 3 hours store null days.
                a.RealisationDays = model.RequestedDays ?? ((model.RequestedHours ?? 0) > 0 || (model.RequestedMinute ?? 0) > 0 ? (double?)null : Leave.Duration(type, model.BeginDate, model.BackToWorkDate, true));
                // An employee's report waits (approved false); a supervisor's is approved at once.
                Used(a, !byEmployee);
            });
        }

        public void SaveAbsenteeAsUsedBySupervisor(LeaveApiDTO model)
        {
            Change(model.LeaveId, a =>
            {
                // Unlike UpdateRealisation, an already approved usage (UsedApproved) cannot be
                // reported again here.
                Require(a, LeaveStateEnum.Approved, LeaveStateEnum.Used, LeaveStateEnum.UsageApprovalProcess);
                // The usage copies the request's dates and durations.
                UseAsRequested(a);
                Used(a, true);
            });
        }

        /// <summary>The employee reports the leave used as requested; the supervisor (or the usage approval process) confirms it.</summary>
        public void SaveAbsenteeAsUsed(LeaveApiDTO model)
        {
            Change(model.LeaveId, a =>
            {
                // The employee may report usage only on an approved request that has no usage yet.
                Require(a, LeaveStateEnum.Approved);
                UseAsRequested(a);
                // The employee's report is never approved at once; Used sends it to the supervisor
                // or to the usage approval process.
                Used(a, false);
            });
        }

        public void RemoveRealisation(LeaveApiDTO model)
        {
            Change(model.LeaveId, a =>
            {
                // Every usage state may drop its usage. The request then stands as approved with
                // all realisation values empty. No process type is passed to Change, so no
                // approval process is cancelled here.
                Require(a, LeaveStateEnum.Used, LeaveStateEnum.UsedApproved, LeaveStateEnum.UsageApprovalProcess);
                a.RealisationBeginDate = null;
                a.RealisationBackToWorkDate = null;
                a.RealisationDays = null;
                a.RealisationHours = null;
                a.RealMinute = null;
                a.RealisationState = AbsenteeStateEnum.Waiting;
                a.RealisationSupervisorConfirmation = ConfirmationEnum.Waiting;
                a.State = LeaveStateEnum.Approved;
            });
        }

        public void ApproveRealisationConfirmation(LeaveApiDTO model)
        {
            Change(model.LeaveId, a =>
            {
                // Passing EarnedLeaveUsage makes Change cancel the running usage approval process
                // once the supervisor's direct approval is saved.
                Require(a, LeaveStateEnum.Used, LeaveStateEnum.UsageApprovalProcess);
                a.RealisationSupervisorConfirmation = ConfirmationEnum.Accepted;
                a.State = LeaveStateEnum.UsedApproved;
            }, ApprovalProcessTypeEnum.EarnedLeaveUsage);
        }

        public void AcceptAsSupervisor(LeaveApiDTO model)
        {
            Change(model.LeaveId, a =>
            {
                // Only an unanswered request can be accepted. Change then cancels the running
                // Absence approval process.
                Require(a, LeaveStateEnum.Requested);
                Leave.Accept(a);
            }, ApprovalProcessTypeEnum.Absence);
        }

        public void RejectRequestAsSupervisor(LeaveApiDTO model)
        {
            Change(model.LeaveId, a =>
            {
                // Only an unanswered request can be rejected; the running Absence approval process
                // is cancelled the same way.
                Require(a, LeaveStateEnum.Requested);
                Leave.Reject(a);
            }, ApprovalProcessTypeEnum.Absence);
        }

        /// <summary>
        /// Takes back the supervisor's acceptance (with the reason the model gives); where the
        /// request has an approval process, a new one starts.
        /// </summary>
        public void RemoveConfirmation(LeaveApiDTO model, bool hasApprovalProcessAbsenceRequest)
        {
            Change(model.LeaveId, a =>
            {
                // Only an accepted request that has no usage yet can lose its acceptance.
                Require(a, LeaveStateEnum.Approved);
                a.RequestSupervisorConfirmation = ConfirmationEnum.Waiting;
                a.State = LeaveStateEnum.Requested;
                // ReqDays and ReqHours take precedence in UseAsRequested. Clearing them makes a
                // later usage fall back to RequestedDays and RequestedHours.
                a.ReqDays = null;
                a.ReqHours = null;
                a.RequestApprovalWithdrawReason = model.RequestApprovalWithdrawReason;
            });
            // The caller's flag decides this; no approval definition is checked here.
            if (hasApprovalProcessAbsenceRequest)
            {
                // The old process is cancelled in a write of its own, after Change has saved the
                // state; then a new process starts for the model's employee. These are separate
                // steps, run one after the other.
                var approval = new ApprovalBusiness(ApprovalProcessTypeEnum.Absence, model.LeaveId);
                HRSession.Write(s => approval.CancelProcess(s));
                approval.StartApprovalProcess(model.EmployeeId);
            }
        }

        public void RemoveRejection(LeaveApiDTO model)
        {
            Change(model.LeaveId, a =>
            {
                // Only a rejected request can lose its rejection. It becomes unanswered again.
                Require(a, LeaveStateEnum.Rejected);
                a.RequestSupervisorConfirmation = ConfirmationEnum.Waiting;
                a.State = LeaveStateEnum.Requested;
            });
        }

        /// <summary>
        /// Cancels a request. A request nobody answered yet, cancelled by its employee, is
        /// cancelled at once; otherwise the employee's cancellation waits for the supervisor, and
        /// the supervisor's (or one of a used and approved leave) stands approved. A used leave
        /// gives up its usage.
        /// </summary>
        public void CancelAbsenteeRequest(LeaveApiDTO model, bool isUsedApproved, bool byEmployee)
        {
            Change(model.LeaveId, a =>
            {
                // States in Leave.Closed, and a cancellation already waiting for approval, refuse.
                // Every other state may be cancelled.
                if (Leave.Closed.Contains(a.State) || a.State == LeaveStateEnum.CancelledApprovalProcess)
                    throw new HrValidationException(NLanguageResource.Translate(LangAbsence.LeaveStateDoesNotAllow));
                // The state is read before it is overwritten below.
                var unanswered = a.State == LeaveStateEnum.Requested;
                // Usage values and confirmations are kept, which lets RemoveCancellation restore
                // the used states later.
                a.RealisationState = AbsenteeStateEnum.Canceled;
                // An employee cancelling an unanswered request gives Canceled at once. An employee
                // cancelling anything else, unless isUsedApproved, gives CancelledApprovalProcess.
                // A supervisor (byEmployee false), or an employee with isUsedApproved, gives
                // CancelledApproved.
                if (byEmployee && unanswered)
                    a.State = LeaveStateEnum.Canceled;
                else if (byEmployee && !isUsedApproved)
                    a.State = LeaveStateEnum.CancelledApprovalProcess;
                else
                    a.State = LeaveStateEnum.CancelledApproved;
            });
        }

        public void ApproveCancellation(LeaveApiDTO model)
        {
            Change(model.LeaveId, a =>
            {
                // Only a cancellation waiting for approval can be approved.
                Require(a, LeaveStateEnum.CancelledApprovalProcess);
                a.State = LeaveStateEnum.CancelledApproved;
            });
        }

        /// <summary>Takes a cancellation back: the request returns to where it stood (used, approved or requested).</summary>
        public void RemoveCancellation(LeaveApiDTO model, bool byEmployee)
        {
            Change(model.LeaveId, a =>
            {
                // Any of the three cancelled states can be taken back.
                Require(a, LeaveStateEnum.CancelledApprovalProcess, LeaveStateEnum.Canceled, LeaveStateEnum.CancelledApproved);
                // A kept realisation begin date marks a leave that was used. Its supervisor
                // confirmation, left untouched by the cancellation, then chooses UsedApproved when
                // accepted and Used otherwise.
                if (a.RealisationBeginDate.HasValue)
                {
                    a.RealisationState = AbsenteeStateEnum.Used;
                    a.State = a.RealisationSupervisorConfirmation == ConfirmationEnum.Accepted ? LeaveStateEnum.UsedApproved : LeaveStateEnum.Used;
                }
                else
                {
                    // Without usage, the request's own confirmation chooses the state: an accepted
                    // request returns to Approved, and any other answer returns to Requested.
                    a.RealisationState = AbsenteeStateEnum.Waiting;
                    a.State = a.RequestSupervisorConfirmation == ConfirmationEnum.Accepted ? LeaveStateEnum.Approved : LeaveStateEnum.Requested;
                }
            });
        }

        public void RemoveCancellationConfirmation(LeaveApiDTO model)
        {
            Change(model.LeaveId, a =>
            {
                // An approved cancellation goes back to waiting for approval.
                Require(a, LeaveStateEnum.CancelledApproved);
                a.State = LeaveStateEnum.CancelledApprovalProcess;
            });
        }

        /// <summary>A request not used yet becomes a plan again (its own plan, if it came from one) and the request goes.</summary>
        public void ChangeAbsenteeRequestToAbsenteePlan(int absenteeRequestId)
        {
            // Loading, the plan change, the process cancellation and the delete all share one
            // write.
            HRSession.Write(s =>
            {
                var a = Leave.Load(s, absenteeRequestId);
                // A request in a state of Leave.UsedStates cannot become a plan.
                if (Leave.UsedStates.Contains(a.State))
                    throw new HrValidationException(NLanguageResource.Translate(LangAbsence.LeaveStateDoesNotAllow));
                // The request's own plan is reused when it still exists. Otherwise a new plan gets
                // its id from Leave.NextId and is saved first, so the update below fills it in.
                var plan = a.EmployeePlanId.HasValue ? s.Get<AbsenteePlanDTO>(a.EmployeePlanId.Value) : null;
                if (plan == null)
                {
                    plan = new AbsenteePlanDTO { EmployeePlanId = Leave.NextId<AbsenteePlanDTO>(s, "EmployeePlanId"), EmployeeId = a.EmployeeId };
                    s.Save(plan);
                }
                plan.PlanBeginDate = a.AbsenteeBeginDate.Date;
                // PlanEndDate is the last day off, one day before the return: a leave from the 3rd
                // back on the 8th ends on the 7th. A return on the begin day or before gives a
                // one-day plan on the begin day.
                plan.PlanEndDate = a.BackToWorkDate.Date > a.AbsenteeBeginDate.Date ? a.BackToWorkDate.Date.AddDays(-1) : a.AbsenteeBeginDate.Date;
                plan.PlannedDays = a.RequestedDays;
                // The plan is unlinked because the request is deleted below.
                plan.AbsenteeId = null;
                plan.State = AbsenteePlanStateEnum.Planned;
                s.Update(plan);
                // The request's Absence approval process is cancelled in the same session before
                // the request is deleted.
                new ApprovalBusiness(ApprovalProcessTypeEnum.Absence, a.AbsenteeId).CancelProcess(s);
                s.Delete(a);
            });
        }

        /// <summary>One of the supervisor's grid operations (ApproveRequest, ApproveUsed, ApproveCancellation, RejectRequest, MakeUsage, CancelAbsence, CancelUsedApproved, RemoveRejection, RemoveCancellation, RemoveCancellationConfirmation) on each leave.</summary>
        public void MultipleOperation(List<LeaveApiDTO> absenceList, string operation)
        {
            Action<LeaveApiDTO> act;
            // Names are matched exactly, case included. An unknown name throws before any leave is
            // touched.
            switch (operation)
            {
                case "ApproveRequest": act = AcceptAsSupervisor; break;
                case "ApproveUsed": act = ApproveRealisationConfirmation; break;
                case "ApproveCancellation": act = ApproveCancellation; break;
                case "RejectRequest": act = RejectRequestAsSupervisor; break;
                case "MakeUsage": act = SaveAbsenteeAsUsedBySupervisor; break;
                // Grid cancellations pass byEmployee false, so they always end in
                // CancelledApproved.
                case "CancelAbsence": act = l => CancelAbsenteeRequest(l, false, false); break;
                case "CancelUsedApproved": act = l => CancelAbsenteeRequest(l, true, false); break;
                case "RemoveRejection": act = RemoveRejection; break;
                case "RemoveCancellation": act = l => RemoveCancellation(l, false); break;
                case "RemoveCancellationConfirmation": act = RemoveCancellationConfirmation; break;
                default: throw new HrValidationException(NLanguageResource.Translate(LangAbsence.UnknownOperation) + " " + operation);
            }
            // Null entries are skipped. Each leave runs its own Change, so an exception on one
            // stops the loop while the earlier leaves have already gone through theirs.
            foreach (var leave in absenceList.Where(l => l != null))
                act(leave);
        }

        /// <summary>
        /// ReqDays and ReqHours, when set, win over the requested values. Minutes come only from
        /// RequestedMinute.
        /// </summary>
        private static void UseAsRequested(AbsenteeEntity a)
        {
            a.RealisationBeginDate = a.AbsenteeBeginDate;
            a.RealisationBackToWorkDate = a.BackToWorkDate;
            a.RealisationDays = a.ReqDays ?? a.RequestedDays;
            a.RealisationHours = a.ReqHours ?? a.RequestedHours;
            a.RealMinute = a.RequestedMinute;
        }

        /// <summary>Marks the usage: approved at once, or waiting for the supervisor or for the usage approval process where one is defined.</summary>
        private static void Used(AbsenteeEntity a, bool approved)
        {
            a.RealisationState = AbsenteeStateEnum.Used;
            // An approved usage needs no process and is accepted at once.
            if (approved)
            {
                a.RealisationSupervisorConfirmation = ConfirmationEnum.Accepted;
                a.State = LeaveStateEnum.UsedApproved;
                return;
            }
            a.RealisationSupervisorConfirmation = ConfirmationEnum.Waiting;
            // The usage process starts only when a valid definition exists. The && means
            // StartApprovalProcess is never called otherwise. Without a definition, or when the
            // start returns false, the usage waits as Used for the supervisor.
            var usage = new ApprovalBusiness(ApprovalProcessTypeEnum.EarnedLeaveUsage, a.AbsenteeId);
            if (usage.HasValidDef((int)ApprovalProcessTypeEnum.EarnedLeaveUsage, a.EmployeeId) && usage.StartApprovalProcess(a.EmployeeId))
                a.State = LeaveStateEnum.UsageApprovalProcess;
            else
                a.State = LeaveStateEnum.Used;
        }

        private static void Require(AbsenteeEntity a, params LeaveStateEnum[] states)
        {
            // Every state change uses this one message whichever state was found.
            if (!states.Contains(a.State))
                throw new HrValidationException(NLanguageResource.Translate(LangAbsence.LeaveStateDoesNotAllow));
        }

        /// <summary>Changes the leave; a supervisor's direct answer ends the running approval process it answers (answeredProcess).</summary>
        private static void Change(int leaveId, Action<AbsenteeEntity> change, ApprovalProcessTypeEnum? answeredProcess = null)
        {
            // The change runs before Update, so a Require failure throws before anything is
            // updated.
            HRSession.Write(s =>
            {
                var a = Leave.Load(s, leaveId);
                change(a);
                s.Update(a);
                // The answered process is cancelled only after the leave is updated, and in the
                // same session.
                if (answeredProcess.HasValue)
                    new ApprovalBusiness(answeredProcess.Value, leaveId).CancelProcess(s);
            });
        }

        #endregion

        #region scheduler and filters

        public IList<LeavePlanSchedulerDTO> GetSchedulerDataByType(int? employeeId, int authenticatedEmployeeId, string departmentCode, string positionCode, bool searchPassive, string level, bool plan, bool request, bool real)
        {
            // A level that is not a number parses as 0 and is passed on as the maximum level.
            int.TryParse(level, out var maxLevel);
            return Scheduler(authenticatedEmployeeId, maxLevel, searchPassive, employeeId, plan, request, real, departmentCode, positionCode);
        }

        public IList<LeavePlanSchedulerDTO> GetSchedulerDataWithoutOrganizationManLicense(int employeeId)
        {
            // Direct reports only, without passive employees, showing plans, requests and usages.
            return Scheduler(employeeId, 1, false, null, true, true, true, null, null);
        }

        /// <summary>
        /// The bars of the team's plans, open requests and used leaves (the manager's own too), by
        /// start; one employee, a department or a position when asked for.
        /// </summary>
        private static IList<LeavePlanSchedulerDTO> Scheduler(int managerId, int maxLevel, bool withPassive, int? employeeId, bool plan, bool request, bool real, string departmentCode, string positionCode)
        {
            return HRSession.Run(s =>
            {
                // The manager's own leaves appear together with the team's.
                var team = HRSession.Subordinates(s, managerId, maxLevel, withPassive).Keys.ToList();
                team.Add(managerId);
                // A chosen employee outside this team leaves the list empty.
                if (employeeId.HasValue && employeeId.Value > 0)
                    team = team.Where(id => id == employeeId.Value).ToList();
                // Department and position are each checked only when given. An id with no stored
                // employee drops out.
                if (!string.IsNullOrEmpty(departmentCode) || !string.IsNullOrEmpty(positionCode))
                    team = team.Where(id =>
                    {
                        var e = s.Get<EmployeeApiDTO>(id);
                        return e != null && (string.IsNullOrEmpty(departmentCode) || e.DepartmentCode == departmentCode) && (string.IsNullOrEmpty(positionCode) || e.PositionCode == positionCode);
                    }).ToList();
                var result = new List<LeavePlanSchedulerDTO>();
                // End is exclusive, the day after PlanEndDate, so a plan from the 3rd to the 7th
                // covers five all-day slots.
                if (plan)
                    result.AddRange(s.QueryOver<AbsenteePlanDTO>().List().Where(p => team.Contains(p.EmployeeId) && p.State == AbsenteePlanStateEnum.Planned).Select(p => new LeavePlanSchedulerDTO
                    {
                        Id = p.EmployeePlanId, EmployeeId = p.EmployeeId, Title = HRSession.NameOf(s, p.EmployeeId), IsAllDay = true,
                        Start = p.PlanBeginDate.Date, End = p.PlanEndDate.Date.AddDays(1), State = (int)LeaveStateEnum.Planned,
                        InternalAbsenteeEntryType = (int)AbsenteeEntryTypeEnum.Planned
                    }));
                // States in Leave.Closed never appear. Used leaves show only when real is on; all
                // others only when request is on.
                foreach (var a in s.QueryOver<AbsenteeEntity>().List().Where(a => team.Contains(a.EmployeeId) && !Leave.Closed.Contains(a.State)))
                {
                    var used = Leave.UsedStates.Contains(a.State);
                    if (used ? !real : !request)
                        continue;
                    var type = s.Get<AbsenceTypeDTO>(a.AbsenceTypeId);
                    // Used bars prefer the usage dates and fall back to the requested ones.
                    // IsAllDay looks only at the requested dates, both at midnight.
                    result.Add(new LeavePlanSchedulerDTO
                    {
                        Id = a.AbsenteeId, EmployeeId = a.EmployeeId, Title = HRSession.NameOf(s, a.EmployeeId),
                        InternalAbsenteeEntryType = (int)(used ? AbsenteeEntryTypeEnum.Realized : AbsenteeEntryTypeEnum.Requested),
                        Start = used ? a.RealisationBeginDate ?? a.AbsenteeBeginDate : a.AbsenteeBeginDate,
                        End = used ? a.RealisationBackToWorkDate ?? a.BackToWorkDate : a.BackToWorkDate,
                        IsAllDay = a.AbsenteeBeginDate.TimeOfDay == TimeSpan.Zero && a.BackToWorkDate.TimeOfDay == TimeSpan.Zero,
                        AbsenceTypeId = a.AbsenceTypeId, AbsenceTypeName = type == null ? null : type.Name, Description = a.AbsenteeReason, State = (int)a.State
                    });
                }
                // The cast gives the lambda the IList return type Run is called with. Bars are
                // ordered by start, then by employee.
                return (IList<LeavePlanSchedulerDTO>)result.OrderBy(r => r.Start).ThenBy(r => r.EmployeeId).ToList();
            });
        }

        /// <summary>
        /// Requests and usages always show; plans follow the ShowAbsenteePlanOnB2E setting.
        /// </summary>
        public SchedulerFilterDTO GetSchedulerFilterData(int employeeId)
        {
            return new SchedulerFilterDTO
            {
                EmployeeId = employeeId,
                Level = new AbsenceBusiness().GetDropdownMaxLevelByEmployee(employeeId).ToString(CultureInfo.InvariantCulture),
                ShowPlanned = SettingsHelper.Instance.ShowAbsenteePlanOnB2E,
                ShowRequested = true,
                ShowRealized = true
            };
        }

        public MyTeamAbsenteesFilterDTO GetMyTeamAbsenteesFilterData(int employeeId)
        {
            var max = new AbsenceBusiness().GetDropdownMaxLevelByEmployee(employeeId);
            // The initial level is 1, or 0 when the employee has no levels below them; a maximum
            // of 3 gives 1.
            return new MyTeamAbsenteesFilterDTO { EmployeeId = employeeId, MaxLevel = max, Level = Math.Min(max, 1) };
        }

        public MyTeamAbsenteeRequestFilterDTO GetMyTeamAbsenteeRequestFilterData(int employeeId)
        {
            var max = new AbsenceBusiness().GetDropdownMaxLevelByEmployee(employeeId);
            // Levels run from 1 to max, each with the same text and value. A max of 0 gives an
            // empty list, and a negative max makes Enumerable.Range throw
            // ArgumentOutOfRangeException.
            var levels = Enumerable.Range(1, max).Select(l => new SelectListItem(l.ToString(CultureInfo.InvariantCulture), l.ToString(CultureInfo.InvariantCulture))).ToList();
            return new MyTeamAbsenteeRequestFilterDTO { EmployeeId = employeeId, MaxLevel = max, Levels = new SelectList(levels, "Value", "Text") };
        }

        /// <summary>The leave pages' tabs and actions (the layout's new leave button among them): the team's tabs only for an employee with a team, plans by the setting.</summary>
        public B2ELeaveViewData GetB2EViewData(int employeeId)
        {
            // An employee counts as having a team when at least one level lies below them.
            var hasTeam = new AbsenceBusiness().GetDropdownMaxLevelByEmployee(employeeId) > 0;
            var data = new B2ELeaveViewData
            {
                AddActionVisible = true,
                LayoutButtonVisible = true,
                AddForMyTeamActionVisible = hasTeam,
                RemainingAbsencesWidgetVisible = true,
                AbsentEmployeesWidgetVisible = hasTeam,
                MyTeamCalenderFilterVisible = hasTeam,
                MyTeamAbsenteeRequestFilterVisible = hasTeam,
                B2EAbsenceInfo = HRSession.Run(s => Configuration.SettingsBusiness.Stored<AbsenceInfoTab>(s, new AbsenceInfoTab().GetKey()))
            };
            // The tabs' visibility is set before InitTabsByIndex is called.
            data.MineTab.Visible = true;
            data.MyTeamTab.Visible = hasTeam;
            data.MyTeamRemainingLeaveTab.Visible = hasTeam;
            data.MyTeamSchedulerTab.Visible = hasTeam;
            data.InitTabsByIndex();
            // MenuItem is set last because HasVisibleTabs reads the tabs set above.
            data.MenuItem.Visible = B2EViewDataHelper.HasVisibleTabs(data);
            return data;
        }

        #endregion
    }
}
