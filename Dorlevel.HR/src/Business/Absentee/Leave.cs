/*
 * Keeps employees' leave requests (AbsenteeEntity) and leave plans (AbsenteePlanDTO), together
 * with their rules. Every add or edit first runs Breaches in a read session and throws
 * HrValidationException with all messages if any breach is blocking. It then writes in a separate
 * session, and non-blocking breaches are dropped. Ids come from NextId, the column's maximum plus
 * one, read inside the saving session. Duration and BackToWork share one working-day rule, Days
 * picks the figure a stored request stands for, and the summaries add it up per type. Deleting a
 * request frees any plan that pointed at it and cancels its approval process.
 */
using System.Collections.Generic;
using System;
using System.Linq;
using Dorlevel.Framework.Resource;
using Dorlevel.HR.Business.Approval;
using Dorlevel.HR.DataAccess;
using Dorlevel.HR.DTO.Absentee;
using Dorlevel.HR.DTO.Api.Leave;
using Dorlevel.HR.Entity.Employee;
using Dorlevel.HR.Lib.Exception;
using Dorlevel.HR.Resource;
using NHibernate;
using ObreVio.Objects.Domain.Absentee;
using ObreVio.Objects.Enums;

namespace Dorlevel.HR.Business.Absentee
{
    /// <summary>
    /// An employee's leave requests and plans: reading, the duration and validation rules,
    /// adding (which starts the request's approval process when one is defined), changing and
    /// deleting, and the earned/used summaries.
    /// </summary>
    public class Leave
    {
        /// <summary>States in which a request no longer holds its days.</summary>
        internal static readonly LeaveStateEnum[] Closed = { LeaveStateEnum.Rejected, LeaveStateEnum.Canceled, LeaveStateEnum.CancelledApproved };
        /// <summary>
        /// Requests in these states count as used days in the summaries, and Delete refuses them.
        /// </summary>
        internal static readonly LeaveStateEnum[] UsedStates = { LeaveStateEnum.Used, LeaveStateEnum.UsedApproved, LeaveStateEnum.UsageApprovalProcess };

        public List<LeaveDTO> GetAllUsedLeaves(int employeeId, int typeId, DateTime beginDate, DateTime endDate)
        {
            // Only the employee filter runs in the database; state, type (0 for all) and begin
            // date (inclusive at both ends) are filtered in memory. ToLeaveDto then loads each
            // row's type in the same session.
            return HRSession.Run(s => s.QueryOver<AbsenteeEntity>().Where(a => a.EmployeeId == employeeId).List()
                .Where(a => UsedStates.Contains(a.State) && (typeId == 0 || a.AbsenceTypeId == typeId)
                            && a.AbsenteeBeginDate >= beginDate && a.AbsenteeBeginDate <= endDate)
                .OrderBy(a => a.AbsenteeBeginDate)
                .Select(a => ToLeaveDto(s, a)).ToList());
        }

        /// <summary>The employee's earned days, the days used and those asked for but not used yet (every type that earns leave).</summary>
        public LeaveSummaryDTO GetSummary(int employeeId)
        {
            // Only types with earned rows appear in this list, so requests of a type with no
            // earned rows add nothing to asked or used.
            var list = GetEarnedLeaveSummaryList(employeeId);
            var asked = HRSession.Run(s =>
            {
                var types = list.Select(l => l.AbsenceTypeId).ToList();
                // Asked counts only Requested and Approved requests, through Days, so an approved
                // request counts its approved days once they are set.
                return Requests(s, employeeId).Where(a => types.Contains(a.AbsenceTypeId) && (a.State == LeaveStateEnum.Requested || a.State == LeaveStateEnum.Approved)).Sum(a => Days(a));
            });
            var earned = (decimal)list.Sum(l => l.EarnedAbsenceCount);
            var used = (decimal)list.Sum(l => l.UsedAbsence);
            // Carried days are the earned rows dated before the first of the current year on the
            // server's clock, whatever their type.
            var yearStart = new DateTime(DateTime.Today.Year, 1, 1);
            var carried = HRSession.Run(s => s.QueryOver<EarnedLeaveDTO>().Where(e => e.EmployeeId == employeeId && e.EarnedDate < yearStart).List().Sum(e => e.EarnedDays));
            // Example: 20 earned and 5 used give 15 remaining; asked days are reported but not
            // subtracted.
            return new LeaveSummaryDTO
            {
                EarnedDays = earned,
                UsedDays = used,
                RemainingDays = earned - used,
                AskedButNotUsedDays = (decimal)asked,
                CirculatingDays = (decimal)carried
            };
        }

        /// <summary>Per absence type that the employee earned days of: earned, used and remaining.</summary>
        public List<EarnedLeaveSummaryDTO> GetEarnedLeaveSummaryList(int employeeId)
        {
            return HRSession.Run(s =>
            {
                // All of the employee's earned rows, grouped by type; each group becomes one
                // summary line.
                var earned = s.QueryOver<EarnedLeaveDTO>().Where(e => e.EmployeeId == employeeId).List();
                var requests = Requests(s, employeeId);
                return earned.GroupBy(e => e.AbsenceTypeId).Select(g =>
                {
                    // The type is loaded per group, and an unknown type gives an empty name.
                    var type = s.Get<AbsenceTypeDTO>(g.Key);
                    // Example: 14 earned days, one used request of 3 days and one approved request
                    // of 2 give used 3 and remaining 11, since Approved is not in UsedStates.
                    var used = requests.Where(a => a.AbsenceTypeId == g.Key && UsedStates.Contains(a.State)).Sum(a => Days(a));
                    var total = g.Sum(e => e.EarnedDays);
                    return new EarnedLeaveSummaryDTO
                    {
                        AbsenceTypeId = g.Key,
                        AbsenceTypeName = type == null ? string.Empty : type.Name,
                        EarnedAbsenceCount = total,
                        UsedAbsence = used,
                        RemainingAbsence = total - used
                    };
                }).OrderBy(e => e.AbsenceTypeId).ToList();
            });
        }

        public LeaveApiDTO GetById(int id)
        {
            return HRSession.Run(s =>
            {
                var a = s.Get<AbsenteeEntity>(id);
                // Returns null for an unknown id.
                return a == null ? null : ToApi(a);
            });
        }

        public LeaveApiDTO GetAbsenteePlanById(int absenteePlanId)
        {
            return HRSession.Run(s =>
            {
                var p = s.Get<AbsenteePlanDTO>(absenteePlanId);
                if (p == null) return null;
                // A plan is returned in the request shape: its id goes into LeaveId and IsPlan
                // marks it. BackToWorkDate is the day after the plan's end, matching requests,
                // whose back-to-work day is not one of their days.
                return new LeaveApiDTO
                {
                    LeaveId = p.EmployeePlanId,
                    EmployeeId = p.EmployeeId,
                    BeginDate = p.PlanBeginDate,
                    BackToWorkDate = p.PlanEndDate.Date.AddDays(1),
                    RequestedDays = p.PlannedDays,
                    IsPlan = true
                };
            });
        }

        /// <summary>The request's rule breaches, one a line (CRLF); empty when it may be saved.</summary>
        public string ValidateAbsenceRequest(LeaveApiDTO model)
        {
            // Blocking and non-blocking breaches are both listed; e.g. two breaches give
            // "first\r\nsecond".
            return string.Join("\r\n", HRSession.Run(s => Breaches(s, model)).Select(b => b.Message));
        }

        public string ValidatePlan(AbsenteePlanDTO model)
        {
            var messages = new List<string>();
            HRSession.Run(s =>
            {
                // All three checks always run, so several messages can come back together.
                if (s.Get<EmployeeAllEntity>(model.EmployeeId) == null)
                    messages.Add(NLanguageResource.Translate(LangAbsence.EmployeeNotFound));
                if (model.PlanEndDate.Date < model.PlanBeginDate.Date)
                    messages.Add(NLanguageResource.Translate(LangAbsence.PlanEndBeforeBegin));
                // Two plans overlap when each begins on or before the other's end, compared by
                // date only. Only Planned plans count, and a plan with the same EmployeePlanId is
                // skipped so an existing plan does not clash with itself.
                var overlapping = s.QueryOver<AbsenteePlanDTO>().Where(p => p.EmployeeId == model.EmployeeId && p.EmployeePlanId != model.EmployeePlanId).List()
                    .Any(p => p.State == AbsenteePlanStateEnum.Planned && p.PlanBeginDate.Date <= model.PlanEndDate.Date && model.PlanBeginDate.Date <= p.PlanEndDate.Date);
                if (overlapping)
                    messages.Add(NLanguageResource.Translate(LangAbsence.OverlappingPlan));
                // The 0 only gives Run a result; the messages collect in the outer list.
                return 0;
            });
            return string.Join("\r\n", messages);
        }

        public bool IsAbsenteeComesFromAbsenteePlan(int absenteeId)
        {
            return HRSession.Run(s => s.QueryOver<AbsenteePlanDTO>().Where(p => p.AbsenteeId == absenteeId).RowCount() > 0);
        }

        /// <summary>A supervisor's request for a team member: saved as the supervisor already accepted it.</summary>
        public int AddAbsenceRequestForSubEmployee(LeaveApiDTO model)
        {
            // The request is accepted at once, and Add starts no approval process for it.
            return Add(model, true, null);
        }

        public int AddAbsenceRequest(LeaveApiDTO model)
        {
            return Add(model, false, null);
        }

        public void AddAbsencePlan(AbsenteePlanDTO model, bool isB2E)
        {
            // Any message blocks a plan, unlike requests, where only blocking breaches stop the
            // save.
            var message = ValidatePlan(model);
            if (message.Length > 0)
                throw new HrValidationException(message);
            HRSession.Write(s =>
            {
                model.EmployeePlanId = NextId<AbsenteePlanDTO>(s, "EmployeePlanId");
                model.State = AbsenteePlanStateEnum.Planned;
                // Every calendar day counts here, weekends included. Example: Monday to Wednesday
                // with a half day at the start gives 3 - 0.5 = 2.5.
                if (!model.PlannedDays.HasValue)
                    model.PlannedDays = (model.PlanEndDate.Date - model.PlanBeginDate.Date).TotalDays + 1 - (model.HalfDayBegin ? 0.5 : 0) - (model.HalfDayEnd ? 0.5 : 0);
                s.Save(model);
            });
        }

        /// <summary>The request made from a plan; the plan is then marked requested and points at it.</summary>
        public void AddAbsenteeRequestFromAbsenteePlan(LeaveApiDTO absenteeRequest, int absenteePlanId)
        {
            // The plan is linked in the same write as the new request; if the plan is not found,
            // the request is still saved, unlinked.
            Add(absenteeRequest, false, absenteePlanId);
        }

        /// <summary>Changes a request that is still waiting for its supervisor.</summary>
        public void Edit(LeaveApiDTO model)
        {
            // Breaches uses the model's LeaveId, so the request is not counted as overlapping or
            // using days against itself.
            var breaches = HRSession.Run(s => Breaches(s, model));
            if (breaches.Any(b => b.Blocking))
                throw new HrValidationException(string.Join("\r\n", breaches.Select(b => b.Message)));
            HRSession.Write(s =>
            {
                var a = Load(s, model.LeaveId);
                // Only a Requested request can change, and anything later throws; Load also throws
                // when the id is unknown.
                if (a.State != LeaveStateEnum.Requested)
                    throw new HrValidationException(NLanguageResource.Translate(LangAbsence.LeaveStateDoesNotAllow));
                Fill(a, model);
                s.Update(a);
            });
        }

        /// <summary>Deletes a request that is not used yet; otherwise the reason why not (empty on success).</summary>
        public string Delete(int id)
        {
            return HRSession.Run(s =>
            {
                var a = s.Get<AbsenteeEntity>(id);
                // An unknown id returns a message instead of throwing.
                if (a == null)
                    return NLanguageResource.Translate(LangAbsence.LeaveNotFound);
                if (UsedStates.Contains(a.State))
                    return NLanguageResource.Translate(LangAbsence.UsedLeaveCannotBeDeleted);
                // Plans that pointed at this request go back to Planned with no request, so they
                // can be requested again.
                foreach (var plan in s.QueryOver<AbsenteePlanDTO>().Where(p => p.AbsenteeId == id).List())
                {
                    plan.AbsenteeId = null;
                    plan.State = AbsenteePlanStateEnum.Planned;
                    s.Update(plan);
                }
                // The approval process is cancelled in the same session before the request row is
                // deleted.
                new ApprovalBusiness(ApprovalProcessTypeEnum.Absence, id).CancelProcess(s);
                s.Delete(a);
                return string.Empty;
            }, true);
        }

        public void DeleteAbsenteePlanById(int absenteePlanId)
        {
            HRSession.Write(s =>
            {
                var plan = s.Get<AbsenteePlanDTO>(absenteePlanId);
                // An unknown plan id is ignored.
                if (plan != null) s.Delete(plan);
            });
        }

        #region rules

        /// <summary>
        /// One rule breach. Only Blocking ones stop Add and Edit; the rest are only reported by
        /// ValidateAbsenceRequest.
        /// </summary>
        internal class Breach
        {
            public string Message;
            public bool Blocking;
        }

        /// <summary>
        /// The request's breaches: unknown employee or type, back-to-work before begin, a reason
        /// the type requires, an overlap with another open request, and more days than remain
        /// where the type controls its usage (blocking only when its rule says stop).
        /// </summary>
        internal static List<Breach> Breaches(ISession s, LeaveApiDTO model)
        {
            var result = new List<Breach>();
            // Every breach added through this helper blocks; only the usage limit below can be
            // non-blocking.
            Action<string> block = key => result.Add(new Breach { Message = NLanguageResource.Translate(key), Blocking = true });
            if (s.Get<EmployeeAllEntity>(model.EmployeeId) == null)
                block(LangAbsence.EmployeeNotFound);
            var type = model.AbsenceTypeId.HasValue ? s.Get<AbsenceTypeDTO>(model.AbsenceTypeId.Value) : null;
            // The checks after this one need the type, so the list returns here, holding the
            // employee breach if there was one.
            if (type == null)
            {
                block(LangAbsence.AbsenceTypeNotFound);
                return result;
            }
            var sameDay = model.BeginDate.Date == model.BackToWorkDate.Date;
            // A back-to-work time equal to the begin time is allowed only for an hourly request: a
            // type kept in hours, with hours or minutes asked. Example: 09:00 to 09:00 with no
            // hours blocks, while 09:00 to 11:00 on the same day passes for any type.
            if (model.BackToWorkDate < model.BeginDate || (sameDay && model.BackToWorkDate == model.BeginDate && !IsHourly(type, model)))
                block(LangAbsence.BackToWorkDateBeforeBeginDate);
            // A reason id of 0 counts as no reason given.
            if (type.ReasonCodeRequired == YesNoEnum.Yes && model.AbsenceTypeReasonId == 0)
                block(LangAbsence.ReasonRequired);
            // The intervals are half-open: a request whose back-to-work moment equals another's
            // begin does not overlap it. Closed requests and the request itself are ignored.
            var overlapping = Requests(s, model.EmployeeId)
                .Any(a => a.AbsenteeId != model.LeaveId && !Closed.Contains(a.State) && a.AbsenteeBeginDate < model.BackToWorkDate && model.BeginDate < a.BackToWorkDate);
            if (overlapping)
                block(LangAbsence.OverlappingLeave);
            if (type.MaxUsageControl == ExistOrNotExistEnum.Exist)
            {
                // The limit is every earned day of this type, with no date bound, minus the days
                // (by Days) of the employee's other open requests of the type.
                var earned = s.QueryOver<EarnedLeaveDTO>().Where(e => e.EmployeeId == model.EmployeeId && e.AbsenceTypeId == type.AbsenceTypeId).List().Sum(e => e.EarnedDays);
                var taken = Requests(s, model.EmployeeId).Where(a => a.AbsenteeId != model.LeaveId && a.AbsenceTypeId == type.AbsenceTypeId && !Closed.Contains(a.State)).Sum(a => Days(a));
                // Example: 10 earned and 6 taken leave 4, so asking for 5 is a breach; it blocks
                // only under AlertAndStopProcess.
                var asked = model.RequestedDays ?? Duration(type, model.BeginDate, model.BackToWorkDate, true);
                if (asked > earned - taken)
                    result.Add(new Breach { Message = NLanguageResource.Translate(LangAbsence.MaxUsageExceeded), Blocking = type.MaxUsageControlRule == MaxUsageControlRuleEnum.AlertAndStopProcess });
            }
            return result;
        }

        /// <summary>
        /// The leave's length: hours for a same-day leave of a type kept in hours, else days from
        /// the begin date up to (not including) the back-to-work date. With dayControl the
        /// working-day rules apply: Sundays are not counted, and Saturdays only where the type
        /// records Saturday absences; without it every calendar day counts.
        /// </summary>
        public static double Duration(AbsenceTypeDTO type, DateTime begin, DateTime backToWork, bool dayControl)
        {
            // Hourly means any DailyOrHourly value other than Daily or Weekly; e.g. 09:00 to 11:30
            // on one day gives 2.5 hours. A null type always counts days.
            if (type != null && begin.Date == backToWork.Date && IsHourlyType(type))
                return Math.Round((backToWork - begin).TotalHours, 2);
            var days = 0;
            // The back-to-work day is excluded: Monday to Thursday gives 3 with or without
            // dayControl.
            for (var d = begin.Date; d < backToWork.Date; d = d.AddDays(1))
                if (!dayControl || IsWorkingDay(type, d))
                    days++;
            return days;
        }

        /// <summary>The day work starts again after duration counted days from the begin date (the first counted day after them).</summary>
        public static DateTime BackToWork(AbsenceTypeDTO type, DateTime begin, double duration, bool dayControl)
        {
            // Example: duration 2 from a Friday, where Saturdays do not count: Friday counts 1,
            // Saturday and Sunday are skipped, Monday counts 2, and d ends on Tuesday.
            var d = begin.Date;
            var counted = 0.0;
            // A fractional duration rounds up, since the loop runs while counted is below it: 1.5
            // counts two days.
            while (counted < duration)
            {
                if (!dayControl || IsWorkingDay(type, d))
                    counted++;
                d = d.AddDays(1);
            }
            // Moves forward past non-working days, so with dayControl the result is never a
            // Sunday; a duration of 0 just moves the begin date to the next working day.
            while (dayControl && !IsWorkingDay(type, d))
                d = d.AddDays(1);
            return d;
        }

        private static bool IsWorkingDay(AbsenceTypeDTO type, DateTime d)
        {
            if (d.DayOfWeek == DayOfWeek.Sunday) return false;
            // Saturday counts only when the type records Saturday absences; with a null type it
            // never counts.
            if (d.DayOfWeek == DayOfWeek.Saturday) return type != null && type.AbsenteeRecordForSaturday == YesNoEnum.Yes;
            return true;
        }

        private static bool IsHourlyType(AbsenceTypeDTO type)
        {
            return type.DailyOrHourly != DailyOrHourlyEnum.Daily && type.DailyOrHourly != DailyOrHourlyEnum.Weekly;
        }

        private static bool IsHourly(AbsenceTypeDTO type, LeaveApiDTO model)
        {
            // Null hours and minutes count as zero.
            return IsHourlyType(type) && ((model.RequestedHours ?? 0) > 0 || (model.RequestedMinute ?? 0) > 0);
        }

        #endregion

        #region records

        private int Add(LeaveApiDTO model, bool bySupervisor, int? planId)
        {
            // Non-blocking breaches, such as a warning-only usage limit, are dropped, and the
            // request is saved anyway.
            var breaches = HRSession.Run(s => Breaches(s, model));
            if (breaches.Any(b => b.Blocking))
                throw new HrValidationException(string.Join("\r\n", breaches.Select(b => b.Message)));
            int id = 0;
            HRSession.Write(s =>
            {
                // A new request starts Requested, with every confirmation and its realisation
                // state Waiting; EmployeePlanId links back to the plan when one is given.
                var a = new AbsenteeEntity
                {
                    AbsenteeId = NextId<AbsenteeEntity>(s, "AbsenteeId"),
                    RequestDate = DateTime.Now,
                    State = LeaveStateEnum.Requested,
                    RequestSupervisorConfirmation = ConfirmationEnum.Waiting,
                    RealisationState = AbsenteeStateEnum.Waiting,
                    RealisationSupervisorConfirmation = ConfirmationEnum.Waiting,
                    EmployeePlanId = planId
                };
                Fill(a, model);
                // Accept comes after Fill so it can copy the requested days and hours that Fill
                // set.
                if (bySupervisor)
                    Accept(a);
                s.Save(a);
                id = a.AbsenteeId;
                if (planId.HasValue)
                {
                    var plan = s.Get<AbsenteePlanDTO>(planId.Value);
                    if (plan != null)
                    {
                        plan.AbsenteeId = id;
                        plan.State = AbsenteePlanStateEnum.Requested;
                        s.Update(plan);
                    }
                }
                // The flush writes the new request before the approval process is created for its
                // id.
                s.Flush();
                var approval = new ApprovalBusiness(ApprovalProcessTypeEnum.Absence, id);
                // Supervisor requests skip the approval process; otherwise it starts only when
                // HasValidDef finds a definition for the employee.
                if (!bySupervisor && approval.HasValidDef((int)ApprovalProcessTypeEnum.Absence, a.EmployeeId))
                    approval.StartApprovalProcess(a.EmployeeId);
            });
            // The new id is written back into the caller's model after the write.
            model.LeaveId = id;
            return id;
        }

        internal static void Accept(AbsenteeEntity a)
        {
            a.RequestSupervisorConfirmation = ConfirmationEnum.Accepted;
            a.State = LeaveStateEnum.Approved;
            // ReqDays and ReqHours are overwritten together when either one is missing, so a value
            // set on one alone is replaced as well.
            if (!a.ReqDays.HasValue || !a.ReqHours.HasValue)
            {
                a.ReqDays = a.RequestedDays;
                a.ReqHours = a.RequestedHours;
            }
        }

        internal static void Reject(AbsenteeEntity a)
        {
            a.RequestSupervisorConfirmation = ConfirmationEnum.Rejected;
            a.State = LeaveStateEnum.Rejected;
        }

        /// <summary>The request's fields from the model; a missing day count is worked out from the dates with the working-day rules.</summary>
        private static void Fill(AbsenteeEntity a, LeaveApiDTO model)
        {
            a.EmployeeId = model.EmployeeId;
            // A missing type is stored as 0.
            a.AbsenceTypeId = model.AbsenceTypeId ?? 0;
            a.AbsenceTypeReasonId = model.AbsenceTypeReasonId;
            a.AbsenteeBeginDate = model.BeginDate;
            a.BackToWorkDate = model.BackToWorkDate;
            a.RequestedHours = model.RequestedHours;
            a.RequestedMinute = model.RequestedMinute;
            a.RequestedDays = model.RequestedDays;
            a.RequestedDurationType = model.RequestedDurationType;
            a.AbsenteeReason = model.AbsenteeReason;
            a.AddressDuringLeave = model.AddressDuringLeave;
            a.PhoneDuringLeave = model.PhoneDuringLeave;
            a.SubstituteEmployeeId = model.SubstituteEmployeeId;
            // Only when no days, hours or minutes came in; the type is read in its own session.
            // Example: Monday to the next Monday, with Saturdays not recorded, gives 5.
            if (!a.RequestedDays.HasValue && (a.RequestedHours ?? 0) == 0 && (a.RequestedMinute ?? 0) == 0)
                a.RequestedDays = HRSession.Run(s => Duration(s.Get<AbsenceTypeDTO>(a.AbsenceTypeId), a.AbsenteeBeginDate, a.BackToWorkDate, true));
        }

        internal static LeaveApiDTO ToApi(AbsenteeEntity a)
        {
            return new LeaveApiDTO
            {
                LeaveId = a.AbsenteeId,
                EmployeeId = a.EmployeeId,
                AbsenceTypeId = a.AbsenceTypeId,
                AbsenceTypeReasonId = a.AbsenceTypeReasonId,
                BeginDate = a.AbsenteeBeginDate,
                BackToWorkDate = a.BackToWorkDate,
                RequestedDays = a.RequestedDays,
                RequestedHours = a.RequestedHours,
                RequestedMinute = a.RequestedMinute,
                RequestedDurationType = a.RequestedDurationType,
                AbsenteeReason = a.AbsenteeReason,
                AddressDuringLeave = a.AddressDuringLeave,
                PhoneDuringLeave = a.PhoneDuringLeave,
                SubstituteEmployeeId = a.SubstituteEmployeeId,
                RequestApprovalWithdrawReason = a.RequestApprovalWithdrawReason
            };
        }

        internal static LeaveDTO ToLeaveDto(ISession s, AbsenteeEntity a)
        {
            var type = s.Get<AbsenceTypeDTO>(a.AbsenceTypeId);
            return new LeaveDTO
            {
                LeaveId = a.AbsenteeId,
                EmployeeId = a.EmployeeId,
                AbsenceTypeId = a.AbsenceTypeId,
                AbsenceTypeName = type == null ? null : type.Name,
                AbsenceTypeReasonId = a.AbsenceTypeReasonId,
                BeginDate = a.AbsenteeBeginDate,
                BackToWorkDate = a.BackToWorkDate,
                RequestedDays = a.RequestedDays,
                RequestedHours = a.RequestedHours,
                RequestedMinute = a.RequestedMinute,
                RequestedDurationType = a.RequestedDurationType,
                RealisationBeginDate = a.RealisationBeginDate,
                RealisationBackToWorkDate = a.RealisationBackToWorkDate,
                RealisationDays = a.RealisationDays,
                RealisationHours = a.RealisationHours,
                RealMinute = a.RealMinute,
                Duration = Days(a),
                AbsenteeReason = a.AbsenteeReason,
                RequestDate = a.RequestDate,
                RequestSupervisorConfirmation = a.RequestSupervisorConfirmation,
                RealisationState = a.RealisationState,
                RealisationSupervisorConfirmation = a.RealisationSupervisorConfirmation,
                RequestApprovalWithdrawReason = a.RequestApprovalWithdrawReason,
                State = a.State,
                StateDesc = NLanguageResource.Translate(a.State),
                IsComeFromPlan = a.EmployeePlanId.HasValue
            };
        }

        /// <summary>The days a request stands for: used days once used, else the approved, else the requested days.</summary>
        internal static double Days(AbsenteeEntity a)
        {
            // Example: no realised days, 2 approved and 3 requested give 2; when all three are
            // missing the result is 0.
            return a.RealisationDays ?? a.ReqDays ?? a.RequestedDays ?? 0;
        }

        /// <summary>"2 days 3 hours 30 minutes" as the lists show a duration.</summary>
        internal static string DurationInfo(double? days, double? hours, int? minutes)
        {
            var text = string.Empty;
            // Lifted comparisons skip null or zero parts: 2 days with no hours gives only the day
            // text.
            if (days > 0) text += days + " " + NLanguageResource.Translate(LangHRCommon.Gun) + " ";
            if (hours > 0) text += hours + " " + NLanguageResource.Translate(LangHRCommon.Saat) + " ";
            if (minutes > 0) text += minutes + " " + NLanguageResource.Translate(LangEmployee.Dakika);
            return text.Trim();
        }

        internal static IList<AbsenteeEntity> Requests(ISession s, int employeeId)
        {
            // Every request of the employee is loaded; callers filter by state and type in memory.
            return s.QueryOver<AbsenteeEntity>().Where(a => a.EmployeeId == employeeId).List();
        }

        internal static AbsenteeEntity Load(ISession s, int id)
        {
            var a = s.Get<AbsenteeEntity>(id);
            if (a == null)
                throw new HrValidationException(NLanguageResource.Translate(LangAbsence.LeaveNotFound));
            return a;
        }

        internal static int NextId<T>(ISession s, string key) where T : class
        {
            // The key column's maximum plus one; an empty table gives 1.
            var max = s.CreateCriteria<T>().SetProjection(NHibernate.Criterion.Projections.Max(key)).UniqueResult();
            return (max == null ? 0 : Convert.ToInt32(max)) + 1;
        }

        #endregion
    }
}
