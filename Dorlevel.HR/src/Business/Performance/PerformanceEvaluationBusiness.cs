/*
 * Serves the performance screens of an HR program: it lists an interim period's employee forms as
 * grid rows with the actions the logged-in employee may take, builds the target-definition and
 * evaluation forms, and computes, saves and confirms evaluation scores. Every read runs inside
 * HRSession.Run and every write inside HRSession.Write, and each hands one NHibernate ISession to
 * the private helpers, which look records up through Perf. The main period's grading type chooses
 * how scores are computed: TargetBased weights detail values within groups, GroupBased weights the
 * groups' own values. An evaluator's Save comes before that evaluator's confirmation. The
 * employee's totals are set only once no evaluator is still waiting, and the last confirmation
 * needs that state.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Dorlevel.Framework.Core.DataAccess.Criteria;
using Dorlevel.HR.Business.Interfaces.Api.Performance;
using Dorlevel.HR.DataAccess;
using Dorlevel.HR.DTO.General;
using Dorlevel.HR.Lib.Helpers.B2E;
using NHibernate;
using ObreVio.Objects.Domain.General;
using ObreVio.Objects.Domain.Performance;
using ObreVio.Objects.Enums.Performance;
using ObreVio.Objects.UI;
using ObreVio.Objects.UI.ViewData;
using Leave = Dorlevel.HR.Business.Absentee.Leave;

namespace Dorlevel.HR.Business.Performance
{
    /// <summary>
    /// The performance grids and forms: targets to define, evaluation forms per evaluator, the
    /// weighted scores (target based: details weighted within their group, groups weighted in the
    /// form; target-group based: groups weighted), saving and confirming evaluations, the results.
    /// </summary>
    public class PerformanceBusiness : IPerformanceBusiness
    {
        public IPagedResult<PerformanceGridDTO> GetPerformanceGrids(int loggedInEmployeeId, int interimPeriodId, FilterDTO filter, PerformanceTabEnum performanceTab, PerformanceRoleEnum performanceRole)
        {
            // Every row is built inside one session, and paging happens afterwards on the finished
            // in-memory list, so each kept form costs its own evaluator, group and name lookups
            // before any page is cut.
            var items = HRSession.Run(s =>
            {
                // The interim period is loaded once and shared by every row, because all rows
                // belong to the same interim period.
                var interim = s.Get<PerformanceInterimPeriodDTO>(interimPeriodId);
                // The subordinates come back as a dictionary keyed by employee code, so the role
                // filter below tests membership with ContainsKey.
                var team = HRSession.Subordinates(s, loggedInEmployeeId, 0);
                // Only Active forms of the period are kept. Myself keeps the employee's own form,
                // MyTeam keeps subordinates' forms, and any other role keeps forms of people who
                // are neither the employee nor a subordinate but who list the employee as an
                // evaluator. The tab test compares two booleans: the define-target tab shows
                // exactly the forms in the DefineTarget process, and any other tab shows exactly
                // the forms in any other process.
                return Perf.Where<PerformanceEmployeeDTO>(s, "InterimPeriodId", interimPeriodId)
                    .Where(pe => pe.Status == FormStatusEnum.Active)
                    .Where(pe => performanceRole == PerformanceRoleEnum.Myself ? pe.EmployeeCode == loggedInEmployeeId
                        : performanceRole == PerformanceRoleEnum.MyTeam ? team.ContainsKey(pe.EmployeeCode)
                        : pe.EmployeeCode != loggedInEmployeeId && !team.ContainsKey(pe.EmployeeCode) && Evaluator(s, pe, loggedInEmployeeId) != null)
                    .Where(pe => (performanceTab == PerformanceTabEnum.DefineTargetOperations) == (Perf.Process(pe) == PerformanceProcessEnum.DefineTarget))
                    .Select(pe => Grid(s, pe, interim, loggedInEmployeeId)).ToList();
            });
            // Sorting by the evaluated employee's name is the default order handed to
            // HRSession.Page together with the caller's filter.
            return HRSession.Page(items, filter, new NOrder("PerformanceEmployeeNameSurname", NOrderDir.Asc));
        }

        /// <summary>
        /// Returns null for an unknown form id; otherwise one entry per employee target group, each
        /// holding its details in the order Perf.Details returns them.
        /// </summary>
        public object GetPerformanceDefineTargetForm(int loggedInEmployeeId, int interimPeriodEmployeeId)
        {
            return HRSession.Run(s =>
            {
                var pe = s.Get<PerformanceEmployeeDTO>(interimPeriodEmployeeId);
                if (pe == null) return null;
                var form = new PerformanceDefineTargetFormDTO { InterimPeriodEmployeeId = pe.InterimPeriodEmployeeId, InterimPeriodId = pe.InterimPeriodId };
                foreach (var g in Perf.Groups(s, pe.InterimPeriodEmployeeId))
                {
                    // A group is editable only while Perf.TargetsOpen holds for the form and its
                    // target group is not marked unchangeable by the evaluated person. A group
                    // with no TargetGroup gets a null name, and its editability then rests on
                    // TargetsOpen alone.
                    var group = new PerformanceDefineTargetFormTargetGroupDTO
                    {
                        EmployeeTargetGroupId = g.EmployeeTargetGroupId,
                        TargetGroupName = g.TargetGroup?.Name,
                        Weight = g.Weight,
                        CanBeEditedByEmployee = Perf.TargetsOpen(pe) && !(g.TargetGroup?.UnchangeableByEvaluatedPerson ?? false)
                    };
                    foreach (var d in Perf.Details(s, g.EmployeeTargetGroupId))
                        group.AddTargetGroupDetail(new PerformanceDefineTargetFormTargetGroupDetailDTO { EmployeeTargetGroupDetId = d.EmployeeTargetGroupDetId, SequenceNo = d.SequenceNo, Explanation = d.Explanation, Weight = d.Weight });
                    form.AddTargetGroup(group);
                }
                return form;
            });
        }

        /// <summary>
        /// Builds the read-only form: Form receives false for FormEdit.
        /// </summary>
        public object GetPerformanceEvaluationFormForDisplay(int loggedInEmployeeId, int interimPeriodEmployeeId, int? evaluatorId, PerformanceEvaluationFormEnum? mode, bool? formEdit)
        {
            return Form(loggedInEmployeeId, interimPeriodEmployeeId, evaluatorId, mode, false);
        }

        /// <summary>Editable while the evaluator has not confirmed.</summary>
        public object GetPerformanceEvaluationFormForEvaluation(int loggedInEmployeeId, int interimPeriodEmployeeId, int? evaluatorId, PerformanceEvaluationFormEnum? mode, bool? formEdit)
        {
            // FormEdit from Form is replaced afterwards. A viewer for whom no evaluator record was
            // resolved, or whose evaluator has left Waiting, gets a read-only form.
            var form = Form(loggedInEmployeeId, interimPeriodEmployeeId, evaluatorId, mode, true);
            if (form != null)
                form.FormEdit = form.EmployeeEvaluator != null && form.EmployeeEvaluator.Confirmation == EvaluationConfirmationEnum.Waiting;
            return form;
        }

        public object GetPerformanceEvaluationForm(int loggedInEmployeeId, int interimPeriodEmployeeId, int? evaluatorId, PerformanceEvaluationFormEnum? mode, bool? formEdit)
        {
            // A null formEdit counts as read-only.
            return Form(loggedInEmployeeId, interimPeriodEmployeeId, evaluatorId, mode, formEdit ?? false);
        }

        /// <summary>
        /// True when some employee target group names the employee as target setter and that
        /// group's form still has targets open; groups whose form can't be loaded are skipped. The
        /// result is a boxed bool, which GetB2EViewData unboxes with a cast.
        /// </summary>
        public object IsDefineTargetOperationsTabVisibleToEmployee(int loggedInEmployeeId)
        {
            return HRSession.Run(s => Perf.Where<PerformanceEmployeeTargetGroupDTO>(s, "TargetSetterEmployeeCode", loggedInEmployeeId)
                .Any(g => { var pe = s.Get<PerformanceEmployeeDTO>(g.InterimEmployeeCode); return pe != null && Perf.TargetsOpen(pe); }));
        }

        /// <summary>An empty text when the detail's weight fits in its group (all details together at most 100).</summary>
        public object ValidatePerformanceEmployeeTargetGroupWeight(PerformanceEmployeeTargetGroupDetailDTO performanceEmployeeTargetGroupDetail)
        {
            // The check runs in a read session; nothing is stored here.
            return HRSession.Run(s => WeightFits(s, performanceEmployeeTargetGroupDetail)) ? string.Empty : "The weights of the target group's details exceed 100.";
        }

        /// <summary>
        /// Sums the weights of the other stored details of the same group, leaving out the detail's
        /// own stored row by id, so an edit replaces its old weight instead of counting it twice. A
        /// detail whose id matches no stored row is checked against all stored weights. Example:
        /// stored 40 and 35; editing the 35 to 50 gives 40 + 50 = 90, which fits, and adding a new
        /// 30 gives 75 + 30 = 105, which fails.
        /// </summary>
        internal static bool WeightFits(ISession s, PerformanceEmployeeTargetGroupDetailDTO detail)
        {
            var others = Perf.Details(s, detail.EmployeeTargetGroupCode).Where(d => d.EmployeeTargetGroupDetId != detail.EmployeeTargetGroupDetId).Sum(d => d.Weight);
            // A negative weight fails on its own; the bound is inclusive, so a total of exactly
            // 100 passes.
            return detail.Weight >= 0 && others + detail.Weight <= 100;
        }

        /// <summary>
        /// The four Calculate methods differ only in the engine they call and in whether each
        /// evaluation's Score or Scale is fed to it; each returns a boxed nullable double, null
        /// when the engine gives no value.
        /// </summary>
        public object CalculateTargetGroupBasedPerformanceScoreForScore(PerformanceEvaluationFormDTO performanceEvaluationForm)
        {
            return GroupBased(performanceEvaluationForm, e => e.Score);
        }

        public object CalculateTargetGroupBasedPerformanceScoreForScale(PerformanceEvaluationFormDTO performanceEvaluationForm)
        {
            return GroupBased(performanceEvaluationForm, e => e.Scale);
        }

        public object CalculateTargetBasedPerformanceScoreForScore(PerformanceEvaluationFormDTO performanceEvaluationForm)
        {
            return TargetBased(performanceEvaluationForm, e => e.Score);
        }

        public object CalculateTargetBasedPerformanceScoreForScale(PerformanceEvaluationFormDTO performanceEvaluationForm)
        {
            return TargetBased(performanceEvaluationForm, e => e.Scale);
        }

        /// <summary>
        /// Stores the evaluations and the evaluator's score without confirming, so the evaluator
        /// stays Waiting and may save again.
        /// </summary>
        public void SaveEvaluations(PerformanceEvaluationFormDTO performanceEvaluationForm)
        {
            HRSession.Write(s => Save(s, performanceEvaluationForm));
        }

        /// <summary>Saves and confirms the evaluator's part; once every evaluator has confirmed, the employee's score is their mean.</summary>
        public void SaveAndConfirmEvaluations(PerformanceEvaluationFormDTO performanceEvaluationForm)
        {
            HRSession.Write(s =>
            {
                // Save throws for an evaluator that has already confirmed, so a second
                // confirmation fails before anything is stored.
                var evaluator = Save(s, performanceEvaluationForm);
                evaluator.Confirmation = EvaluationConfirmationEnum.Confirmed;
                s.Update(evaluator);
                // The flush writes the Confirmed state before the evaluator list is queried, so
                // that list counts this evaluator as done.
                s.Flush();
                var pe = Perf.Employee(s, evaluator.InterimEmployeeCode);
                var all = Perf.Where<PerformanceEmployeeEvaluatorDTO>(s, "InterimEmployeeCode", pe.InterimPeriodEmployeeId);
                // While any evaluator is still Waiting the employee's totals stay untouched; only
                // the confirmation that closes the last Waiting evaluator sets them.
                if (all.All(e => e.Confirmation != EvaluationConfirmationEnum.Waiting))
                {
                    pe.EvulatorConfirmation = EvaluationConfirmationEnum.Confirmed;
                    pe.Confirmation = EvaluationConfirmationEnum.Confirmed;
                    // ScoreDetail is the plain mean of the evaluators' ScoreDetail values, a
                    // missing one counting as 0, rounded to two places; Score rounds it to an
                    // integer. Example: 82.5, 77.25 and a missing value give (82.5 + 77.25 + 0) /
                    // 3 = 53.25, so Score is 53.
                    pe.ScoreDetail = Math.Round(all.Average(e => e.ScoreDetail ?? 0m), 2);
                    pe.Score = (int)Math.Round(pe.ScoreDetail.Value);
                    var scales = all.Where(e => e.Scale.HasValue).ToList();
                    // Where any evaluator has a Scale, the employee's Scale is the rounded mean of
                    // those values alone; only when none has one is it looked up from ScoreDetail
                    // through the main period's ranges, which can give null. Example: scales 3 and
                    // 4 average 3.5, which Math.Round's default to-even rounding turns into 4.
                    pe.Scale = scales.Count > 0 ? (int?)Math.Round(scales.Average(e => e.Scale.Value)) : ScaleOf(s, pe, (double)pe.ScoreDetail.Value);
                    s.Update(pe);
                }
            });
        }

        /// <summary>The final confirmation, after every evaluator has confirmed.</summary>
        public void LastConfirmEvaluations(int interimPeriodEmployeeId)
        {
            HRSession.Write(s =>
            {
                var pe = Perf.Employee(s, interimPeriodEmployeeId);
                // This check makes the order strict. SaveAndConfirmEvaluations must already have
                // set Confirmation to Confirmed, and a form already in LastConfirmation fails too,
                // so the step succeeds at most once per form.
                if (pe.Confirmation != EvaluationConfirmationEnum.Confirmed)
                    throw new InvalidOperationException("Every evaluator must confirm before the last confirmation.");
                pe.Confirmation = EvaluationConfirmationEnum.LastConfirmation;
                s.Update(pe);
            });
        }

        /// <summary>
        /// Counts only Supervisor and UpperSupervisor evaluator records; self or other evaluator
        /// types give false.
        /// </summary>
        public object IsEmployeeEvaluatorOfAnyPerformanceEmployeeAsSupervisor(int loggedInEmployeeId)
        {
            return HRSession.Run(s => Perf.Where<PerformanceEmployeeEvaluatorDTO>(s, "EvaluatorEmployeeCode", loggedInEmployeeId)
                .Any(e => e.EvaluatorGroupType == EvaluatorTypeEnum.Supervisor || e.EvaluatorGroupType == EvaluatorTypeEnum.UpperSupervisor));
        }

        /// <summary>What each evaluator gave the target detail.</summary>
        public object GetTargetBasedEvaluationModel(int loggedInEmployeeId, int employeeTargetDetailId, int interimPeriodId, int sequenceNo, int targetGroupId)
        {
            return HRSession.Run(s =>
            {
                // Walks from detail to group to form to main period, each step null when the one
                // before is missing. An unknown detail id therefore still yields a model, with a
                // null explanation and an empty scale list.
                var detail = s.Get<PerformanceEmployeeTargetGroupDetailDTO>(employeeTargetDetailId);
                var group = detail == null ? null : s.Get<PerformanceEmployeeTargetGroupDTO>(detail.EmployeeTargetGroupCode);
                var pe = group == null ? null : s.Get<PerformanceEmployeeDTO>(group.InterimEmployeeCode);
                var main = pe == null ? null : Perf.MainPeriod(s, pe);
                // IsScore is true for every scale type but List, and also when there is no main
                // period, since a null ScaleType differs from List. An evaluation whose evaluator
                // record is missing is named through employee code 0, and a missing Score shows as
                // 0.
                return new PerformanceTargetBasedEvaluationModelDTO
                {
                    EmployeeTargetGroupDetailExplanation = detail?.Explanation,
                    ScaleList = main == null ? new List<PerformanceMainPeriodScaleDTO>() : Perf.Scales(s, main.MainPeriodId),
                    IsScore = main?.ScaleType != ScaleTypeEnum.List,
                    TargetBasedEvaluationResultList = Perf.Where<PerformanceEmpTargetDetailsEvaluationDTO>(s, "EmployeeTargetDetailCode", employeeTargetDetailId)
                        .Select(e => new PerformanceTargetBasedEvaluationResultDTO
                        {
                            EvaluatedEmployeeNameSurname = HRSession.NameOf(s, s.Get<PerformanceEmployeeEvaluatorDTO>(e.EvaluatorCode)?.EvaluatorEmployeeCode ?? 0),
                            Score = (int)Math.Round(e.Score ?? 0),
                            Scale = e.Scale
                        }).ToList()
                };
            });
        }

        /// <summary>Each target with what every evaluator gave it, and the evaluated employee's result.</summary>
        public object GetEvaluatorResults(int interimPeriodId, int interimPeriodEmployeeId, int evaluatedEmployeeId)
        {
            return HRSession.Run(s =>
            {
                var pe = s.Get<PerformanceEmployeeDTO>(interimPeriodEmployeeId);
                // The three ids must agree: the form must exist, belong to evaluatedEmployeeId and
                // lie in interimPeriodId, or the result is null.
                if (pe == null || pe.EmployeeCode != evaluatedEmployeeId || pe.InterimPeriodId != interimPeriodId) return null;
                var interim = s.Get<PerformanceInterimPeriodDTO>(interimPeriodId);
                // The same ordered evaluator list drives EvaluatorNameList and every target's
                // per-evaluator entries, so names and grades line up by position.
                var evaluators = Perf.Where<PerformanceEmployeeEvaluatorDTO>(s, "InterimEmployeeCode", interimPeriodEmployeeId).OrderBy(e => e.Order).ToList();
                var targets = new List<PerformanceResultTargetDTO>();
                // One result row is made per target detail; GroupTotal repeats the group's detail
                // count on each of its rows.
                foreach (var g in Perf.Groups(s, interimPeriodEmployeeId))
                {
                    var details = Perf.Details(s, g.EmployeeTargetGroupId);
                    foreach (var d in details)
                        targets.Add(new PerformanceResultTargetDTO
                        {
                            GroupId = g.EmployeeTargetGroupId,
                            GroupName = g.TargetGroup?.Name,
                            GroupTotal = details.Count,
                            TargetNo = d.SequenceNo,
                            Target = d.Explanation,
                            PerformanceResultEvaluatorList = evaluators.Select(e =>
                            {
                                // The detail's evaluations are queried once per evaluator. Grade
                                // is the evaluator's Scale when set, otherwise the Score, as text;
                                // with no stored evaluation both grade and comment are null.
                                var given = Perf.Where<PerformanceEmpTargetDetailsEvaluationDTO>(s, "EmployeeTargetDetailCode", d.EmployeeTargetGroupDetId).FirstOrDefault(x => x.EvaluatorCode == e.EvaluatorId);
                                return new PerformanceResultEvaluatorDTO { EvaluatorId = e.EvaluatorId, Grade = given == null ? null : Convert.ToString(given.Scale ?? (object)given.Score), Comment = given?.Comment };
                            }).ToList()
                        });
                }
                // The main period is needed only to find the scale entry whose ScaleValue equals
                // the employee's Scale.
                var main = Perf.MainPeriod(s, pe);
                // PerformanceMainPeriodScale stays null when there is no main period or the
                // employee has no Scale. The interim dates are formatted with ToShortDateString,
                // which follows the current culture.
                return new PerformanceResultDTO
                {
                    EvaluatorNameList = evaluators.Select(e => HRSession.NameOf(s, e.EvaluatorEmployeeCode)).ToList(),
                    PerformanceResultTargetList = targets,
                    PerformanceEmployee = pe,
                    PerformanceEvaluatedEmployee = new PerformanceEvaluatedEmployeeDTO
                    {
                        NameSurname = HRSession.NameOf(s, pe.EmployeeCode),
                        InterimPeriodName = interim?.InterimPeriodName,
                        InterimPeriodStartDate = interim?.InterimPeriodBeginDate.ToShortDateString(),
                        InterimPeriodEndDate = interim?.InterimPeriodEndDate.ToShortDateString()
                    },
                    PerformanceMainPeriodScale = main == null || !pe.Scale.HasValue ? null : Perf.Scales(s, main.MainPeriodId).FirstOrDefault(x => x.ScaleValue == pe.Scale)
                };
            });
        }

        public B2EPerformanceViewData GetB2EViewData(int employeeId)
        {
            // The waiting-evaluation tab is always visible; the other two tabs depend on the
            // employee's data.
            var result = new B2EPerformanceViewData();
            result.WaitingEvaluationOperationsTab.Visible = true;
            result.DefineTargetOperationsTab.Visible = (bool)IsDefineTargetOperationsTabVisibleToEmployee(employeeId);
            // A full results query with a default filter runs only to read TotalCount; one or more
            // rows show the results tab.
            result.EvaluationResultsTab.Visible = new PerformanceEmployeeBusiness().GetMyPerformanceEvaluationResults(employeeId, new FilterDTO()).TotalCount > 0;
            // Menu visibility is computed last, because it is derived from the tab flags set
            // above.
            result.MenuItem.Visible = B2EViewDataHelper.HasVisibleTabs(result);
            return result;
        }

        public object IsConditionOperationsAllowedByInterimPeriodEmployeeId(int interimPeriodEmployeeId)
        {
            // Condition operations are allowed while the form's targets are open; an unknown form
            // id gives false.
            return HRSession.Run(s => { var pe = s.Get<PerformanceEmployeeDTO>(interimPeriodEmployeeId); return pe != null && Perf.TargetsOpen(pe); });
        }

        public object IsConditionOperationsAllowedByEmployeeTargetGroupId(int employeeTargetGroupId)
        {
            // The group is read in its own session and its form is checked in a second one; a
            // missing group gives false.
            var group = HRSession.Run(s => s.Get<PerformanceEmployeeTargetGroupDTO>(employeeTargetGroupId));
            return group != null && (bool)IsConditionOperationsAllowedByInterimPeriodEmployeeId(group.InterimEmployeeCode);
        }

        /// <summary>
        /// Builds one grid row and its six actions. Every action carries the same form id and
        /// evaluator; only Enabled, FormEdit and LastConfirm vary between them.
        /// </summary>
        private static PerformanceGridDTO Grid(ISession s, PerformanceEmployeeDTO pe, PerformanceInterimPeriodDTO interim, int loggedInEmployeeId)
        {
            var process = Perf.Process(pe);
            // A viewer with no evaluator record gets EvaluatorId 0 and type Himself on every
            // action.
            var evaluator = Evaluator(s, pe, loggedInEmployeeId);
            // Editing an evaluation needs the Evaluation process and an evaluator record of the
            // viewer that is still Waiting.
            var canEvaluate = process == PerformanceProcessEnum.Evaluation && evaluator != null && evaluator.Confirmation == EvaluationConfirmationEnum.Waiting;
            // The viewer counts as target setter if any one group of the form names them.
            var setsTargets = Perf.Groups(s, pe.InterimPeriodEmployeeId).Any(g => g.TargetSetterEmployeeCode == loggedInEmployeeId);
            Func<bool, PerformanceEvaluationFormEnum, bool, bool, PerformanceGridActionParametersDTO> action = (enabled, mode, edit, last) => new PerformanceGridActionParametersDTO
            {
                Enabled = enabled,
                InterimPeriodEmployeeId = pe.InterimPeriodEmployeeId,
                Mode = mode,
                FormEdit = edit,
                EvaluatorId = evaluator?.EvaluatorId ?? 0,
                EvaluatorGroupType = evaluator?.EvaluatorGroupType ?? EvaluatorTypeEnum.Himself,
                LastConfirm = last
            };
            // Viewing targets is always enabled. Editing them needs the DefineTarget process and
            // the viewer as target setter. Confirming them needs DefineTarget with
            // TargetInputConfirmation other than TargetsDefining. Viewing the evaluation form
            // needs any other process. The last confirmation needs the employee's Confirmation to
            // be Confirmed and the viewer to evaluate as Supervisor.
            return new PerformanceGridDTO
            {
                InterimPeriodEmployeeId = pe.InterimPeriodEmployeeId,
                EvaluatedEmployeeId = pe.EmployeeCode,
                PerformanceEmployeeNameSurname = HRSession.NameOf(s, pe.EmployeeCode),
                InterimPeriodName = interim?.InterimPeriodName,
                InterimPeriodEndDate = interim?.InterimPeriodEndDate ?? DateTime.MinValue,
                PerformanceProcess = process,
                GridActions = new Dictionary<PerformanceGridActionEnum, PerformanceGridActionParametersDTO>
                {
                    { PerformanceGridActionEnum.VIEW_TARGET_FORM, action(true, PerformanceEvaluationFormEnum.Other, false, false) },
                    { PerformanceGridActionEnum.EDIT_TARGET_FORM, action(process == PerformanceProcessEnum.DefineTarget && setsTargets, PerformanceEvaluationFormEnum.Other, true, false) },
                    { PerformanceGridActionEnum.CONFIRM_TARGET_FORM, action(process == PerformanceProcessEnum.DefineTarget && pe.TargetInputConfirmation != PerfConfirmationEnum.TargetsDefining, PerformanceEvaluationFormEnum.Other, false, false) },
                    { PerformanceGridActionEnum.VIEW_EVALUATION_FORM, action(process != PerformanceProcessEnum.DefineTarget, PerformanceEvaluationFormEnum.Other, false, false) },
                    { PerformanceGridActionEnum.EDIT_EVALUATION_FORM, action(canEvaluate, PerformanceEvaluationFormEnum.Other, true, false) },
                    { PerformanceGridActionEnum.CONFIRM_EVALUATION_FORM, action(pe.Confirmation == EvaluationConfirmationEnum.Confirmed && evaluator?.EvaluatorGroupType == EvaluatorTypeEnum.Supervisor, PerformanceEvaluationFormEnum.Other, false, true) }
                }
            };
        }

        /// <summary>
        /// Returns the first evaluator record on the form whose employee is the given one, or null.
        /// It is called both by the grid's role filter and by each row.
        /// </summary>
        private static PerformanceEmployeeEvaluatorDTO Evaluator(ISession s, PerformanceEmployeeDTO pe, int employeeId)
        {
            return Perf.Where<PerformanceEmployeeEvaluatorDTO>(s, "InterimEmployeeCode", pe.InterimPeriodEmployeeId).FirstOrDefault(e => e.EvaluatorEmployeeCode == employeeId);
        }

        /// <summary>
        /// A positive evaluatorId picks that evaluator record; zero, a negative value or null falls
        /// back to the logged-in employee's own record. Either lookup may find none, which leaves
        /// EmployeeEvaluator null, the chosen-evaluator list empty and the general evaluation null.
        /// </summary>
        private static PerformanceEvaluationFormDTO Form(int loggedInEmployeeId, int interimPeriodEmployeeId, int? evaluatorId, PerformanceEvaluationFormEnum? mode, bool formEdit)
        {
            return HRSession.Run(s =>
            {
                var pe = s.Get<PerformanceEmployeeDTO>(interimPeriodEmployeeId);
                if (pe == null) return null;
                pe.InterimPeriod = s.Get<PerformanceInterimPeriodDTO>(pe.InterimPeriodId);
                var main = Perf.MainPeriod(s, pe);
                var evaluators = Perf.Where<PerformanceEmployeeEvaluatorDTO>(s, "InterimEmployeeCode", interimPeriodEmployeeId).OrderBy(e => e.Order).ToList();
                var evaluator = evaluatorId > 0 ? evaluators.FirstOrDefault(e => e.EvaluatorId == evaluatorId) : evaluators.FirstOrDefault(e => e.EvaluatorEmployeeCode == loggedInEmployeeId);
                // Without a main period the scale lists are empty, and all main-period flags come
                // out false or null.
                var scales = main == null ? new List<PerformanceMainPeriodScaleDTO>() : Perf.Scales(s, main.MainPeriodId);
                var groups = Perf.Groups(s, interimPeriodEmployeeId);
                // EvaluationFormTargetGroupEvaluationList holds only the chosen evaluator's
                // evaluations. EvaluatorEvaluationList holds every evaluator's general and target
                // evaluations in Order, so with n evaluators Evaluations runs n or n + 1 times.
                var form = new PerformanceEvaluationFormDTO
                {
                    PerformanceEmployee = pe,
                    InterimPeriod = pe.InterimPeriod,
                    MainPeriod = main,
                    EmployeeEvaluator = evaluator,
                    EvaluatorGroupType = evaluator?.EvaluatorGroupType,
                    Mode = mode,
                    FormEdit = formEdit,
                    HasSelfEvaluator = evaluators.Any(e => e.EvaluatorGroupType == EvaluatorTypeEnum.Himself),
                    HasSupervisorEvaluator = evaluators.Any(e => e.EvaluatorGroupType == EvaluatorTypeEnum.Supervisor),
                    HasUpperSupervisorEvaluator = evaluators.Any(e => e.EvaluatorGroupType == EvaluatorTypeEnum.UpperSupervisor),
                    IsInEvaluationProcess = Perf.Process(pe) == PerformanceProcessEnum.Evaluation,
                    ScoreWithScale = main?.ScaleType == ScaleTypeEnum.List,
                    ScoreScale = main?.ScaleType == ScaleTypeEnum.List,
                    GeneralScoring = main?.GradingType == GradingEvaluationEnum.PersonBased,
                    MaxScore = main?.ShownScaleMaxValue,
                    ScaleDtoList = scales,
                    ScaleList = scales.Select(x => new SelectListItemDTO { Value = x.ScaleValue.ToString(), Text = x.Explanation }).ToList(),
                    EvaluationFormTargetGroupList = new List<PerformanceEvaluationFormTargetGroupDTO>(),
                    EvaluationFormTargetGroupEvaluationList = evaluator == null ? new List<PerformanceEvaluationFormTargetGroupEvaluationDTO>() : Evaluations(s, evaluator, groups),
                    EmployeeEvaluation = evaluator == null ? null : General(s, evaluator),
                    EvaluatorEvaluationList = evaluators.Select(e => new PerformanceEvaluatorEvaluationDTO
                    {
                        EmployeeGeneralEvaluator = e,
                        EmployeeGeneralEvaluation = General(s, e),
                        EvaluationFormTargetGroupEvaluationList = Evaluations(s, e, groups)
                    }).ToList()
                };
                // Groups and details are added through AddTargetGroup and AddTargetGroupDetail
                // after the form is built. HasCondition is true when at least one condition row
                // points at the detail.
                foreach (var g in groups)
                {
                    var group = new PerformanceEvaluationFormTargetGroupDTO { EmployeeTargetGroupId = g.EmployeeTargetGroupId, TargetGroup = g };
                    foreach (var d in Perf.Details(s, g.EmployeeTargetGroupId))
                        group.AddTargetGroupDetail(new PerformanceEvaluationFormTargetGroupDetailDTO
                        {
                            EmployeeTargetGroupDetId = d.EmployeeTargetGroupDetId,
                            Weight = d.Weight,
                            SequenceNo = d.SequenceNo,
                            Explanation = d.Explanation,
                            EmployeeTargetScaleExplanation = d.EmployeeTargetScaleExplanation,
                            ObjectType = d.ObjectType,
                            RealValueDesc = d.RealValueDesc,
                            HasCondition = Perf.Where<PerformanceEmployeeTargetGroupDetailConditionDTO>(s, "TargetGroupDetailId", d.EmployeeTargetGroupDetId).Count > 0
                        });
                    form.AddTargetGroup(group);
                }
                return form;
            });
        }

        /// <summary>The evaluator's stored evaluation of each target group and its details (new, empty ones where none is stored).</summary>
        private static List<PerformanceEvaluationFormTargetGroupEvaluationDTO> Evaluations(ISession s, PerformanceEmployeeEvaluatorDTO evaluator, IEnumerable<PerformanceEmployeeTargetGroupDTO> groups)
        {
            // All of the evaluator's group and detail evaluations are read once and then matched
            // per group and detail, the first match winning. An unmatched one becomes a new
            // unsaved record holding only the evaluator and target keys; its id stays 0, so Store
            // inserts it if it comes back in a saved form.
            var groupEvaluations = Perf.Where<PerformanceEmpTargetGroupEvaluationDTO>(s, "EvaluatorCode", evaluator.EvaluatorId);
            var detailEvaluations = Perf.Where<PerformanceEmpTargetDetailsEvaluationDTO>(s, "EvaluatorCode", evaluator.EvaluatorId);
            return groups.Select(g => new PerformanceEvaluationFormTargetGroupEvaluationDTO
            {
                TargetGroupEvaluation = groupEvaluations.FirstOrDefault(e => e.EmployeeTargetGroupCode == g.EmployeeTargetGroupId)
                    ?? new PerformanceEmpTargetGroupEvaluationDTO { EvaluatorCode = evaluator.EvaluatorId, EmployeeTargetGroupCode = g.EmployeeTargetGroupId },
                TargetDetailEvaluationList = Perf.Details(s, g.EmployeeTargetGroupId).Select(d => detailEvaluations.FirstOrDefault(e => e.EmployeeTargetDetailCode == d.EmployeeTargetGroupDetId)
                    ?? new PerformanceEmpTargetDetailsEvaluationDTO { EvaluatorCode = evaluator.EvaluatorId, EmployeeTargetDetailCode = d.EmployeeTargetGroupDetId }).ToList()
            }).ToList();
        }

        private static PerformanceEmployeeEvaluationDTO General(ISession s, PerformanceEmployeeEvaluatorDTO evaluator)
        {
            // Takes the evaluator's first stored general evaluation. Failing that, it makes a new
            // unsaved one keyed to the evaluator and the form, with id 0 for Store to insert.
            return Perf.Where<PerformanceEmployeeEvaluationDTO>(s, "EvaluatorCode", evaluator.EvaluatorId).FirstOrDefault()
                ?? new PerformanceEmployeeEvaluationDTO { EvaluatorCode = evaluator.EvaluatorId, InterimPeriodEmployeeId = evaluator.InterimEmployeeCode };
        }

        /// <summary>Details weighted within their group, then the groups weighted.</summary>
        private static double? TargetBased(PerformanceEvaluationFormDTO form, Func<PerformanceEmpTargetDetailsEvaluationDTO, double?> value)
        {
            // Each group becomes a pair of its detail-weighted value and the group's weight, and
            // Perf.Weighted combines those pairs. Each detail pair takes the detail's weight.
            // Weights are read from stored rows by id, not from the form, and a group or detail
            // that can't be loaded weighs 0. A null list counts as empty.
            return HRSession.Run(s => Perf.Weighted((form.EvaluationFormTargetGroupEvaluationList ?? new List<PerformanceEvaluationFormTargetGroupEvaluationDTO>()).Select(g =>
            {
                var group = s.Get<PerformanceEmployeeTargetGroupDTO>(g.TargetGroupEvaluation?.EmployeeTargetGroupCode ?? 0);
                var score = Perf.Weighted((g.TargetDetailEvaluationList ?? new List<PerformanceEmpTargetDetailsEvaluationDTO>())
                    .Select(d => Tuple.Create(value(d), s.Get<PerformanceEmployeeTargetGroupDetailDTO>(d.EmployeeTargetDetailCode)?.Weight ?? 0)));
                return Tuple.Create(score, group?.Weight ?? 0);
            })));
        }

        /// <summary>The groups' own evaluations weighted by the groups' weights.</summary>
        private static double? GroupBased(PerformanceEvaluationFormDTO form, Func<PerformanceEmpTargetGroupEvaluationDTO, double?> value)
        {
            // Groups with no group evaluation are left out here, while TargetBased keeps every
            // group entry.
            return HRSession.Run(s => Perf.Weighted((form.EvaluationFormTargetGroupEvaluationList ?? new List<PerformanceEvaluationFormTargetGroupEvaluationDTO>())
                .Where(g => g.TargetGroupEvaluation != null)
                .Select(g => Tuple.Create(value(g.TargetGroupEvaluation), s.Get<PerformanceEmployeeTargetGroupDTO>(g.TargetGroupEvaluation.EmployeeTargetGroupCode)?.Weight ?? 0))));
        }

        /// <summary>The scale whose range holds the score.</summary>
        private static int? ScaleOf(ISession s, PerformanceEmployeeDTO pe, double score)
        {
            // Takes the first scale whose inclusive range holds the score, in the order
            // Perf.Scales returns them. A score on a shared bound goes to the earlier scale, for
            // example 50 with ranges 0 to 50 and 50 to 100. A score in no range, or no main
            // period, gives null.
            var main = Perf.MainPeriod(s, pe);
            return main == null ? null : Perf.Scales(s, main.MainPeriodId).Where(x => (double)x.RangeStartValue <= score && score <= (double)x.RangeFinishValue).Select(x => (int?)x.ScaleValue).FirstOrDefault();
        }

        /// <summary>Stores the evaluator's evaluations (while the evaluator has not confirmed) with the form's computed score.</summary>
        private static PerformanceEmployeeEvaluatorDTO Save(ISession s, PerformanceEvaluationFormDTO form)
        {
            // The evaluator is reloaded by id, so the Confirmation test below uses the stored
            // state, not what the form sent.
            var evaluator = form.EmployeeEvaluator == null ? null : s.Get<PerformanceEmployeeEvaluatorDTO>(form.EmployeeEvaluator.EvaluatorId);
            if (evaluator == null)
                throw new KeyNotFoundException("The form names no evaluator.");
            if (evaluator.Confirmation != EvaluationConfirmationEnum.Waiting)
                throw new InvalidOperationException("The evaluator has already confirmed the evaluations.");
            // Group evaluations for groups outside this evaluator's form are skipped.
            var groups = Perf.Groups(s, evaluator.InterimEmployeeCode).Select(g => g.EmployeeTargetGroupId).ToList();
            foreach (var g in form.EvaluationFormTargetGroupEvaluationList ?? new List<PerformanceEvaluationFormTargetGroupEvaluationDTO>())
            {
                if (g.TargetGroupEvaluation != null && groups.Contains(g.TargetGroupEvaluation.EmployeeTargetGroupCode))
                {
                    // EvaluatorCode is overwritten with the reloaded evaluator's id, so each
                    // stored group evaluation belongs to the evaluator being saved.
                    g.TargetGroupEvaluation.EvaluatorCode = evaluator.EvaluatorId;
                    Store(s, g.TargetGroupEvaluation, e => e.PerfEmpTargetGroupEvaNo, (e, id) => e.PerfEmpTargetGroupEvaNo = id, "PerfEmpTargetGroupEvaNo");
                }
                foreach (var d in g.TargetDetailEvaluationList ?? new List<PerformanceEmpTargetDetailsEvaluationDTO>())
                {
                    // Detail evaluations get the same evaluator id before they are stored.
                    d.EvaluatorCode = evaluator.EvaluatorId;
                    Store(s, d, e => e.PerfEmpTargetDetailEvaNo, (e, id) => e.PerfEmpTargetDetailEvaNo = id, "PerfEmpTargetDetailEvaNo");
                }
            }
            // The grading type picks the engine: GoalGroupBased uses the group evaluations, and
            // any other value, or no main period, uses the target-based path. A List scale type
            // feeds Scale values, otherwise Score. The score is computed from the form's values.
            var main = Perf.MainPeriod(s, Perf.Employee(s, evaluator.InterimEmployeeCode));
            var groupBased = main?.GradingType == GradingEvaluationEnum.GoalGroupBased;
            var byScale = main?.ScaleType == ScaleTypeEnum.List;
            var score = groupBased ? GroupBased(form, e => byScale ? e.Scale : e.Score) : TargetBased(form, e => byScale ? e.Scale : e.Score);
            // The general evaluation is stored only when the form carries one, and it gets the
            // computed score.
            if (form.EmployeeEvaluation != null)
            {
                form.EmployeeEvaluation.EvaluatorCode = evaluator.EvaluatorId;
                form.EmployeeEvaluation.InterimPeriodEmployeeId = evaluator.InterimEmployeeCode;
                form.EmployeeEvaluation.Score = score;
                Store(s, form.EmployeeEvaluation, e => e.PerfEmployeeEvaNo, (e, id) => e.PerfEmployeeEvaNo = id, "PerfEmployeeEvaNo");
            }
            // With a List scale type the weighted value is itself a scale value and is only
            // rounded, so 3.6 gives 4. Otherwise it is a score mapped through the ranges, so 72.4
            // in a 70 to 85 range gives that range's ScaleValue.
            if (byScale)
                evaluator.Scale = score.HasValue ? (int?)Math.Round(score.Value) : null;
            else
                evaluator.Scale = score.HasValue ? ScaleOf(s, Perf.Employee(s, evaluator.InterimEmployeeCode), score.Value) : null;
            // ScoreDetail keeps the unrounded value, which SaveAndConfirmEvaluations later
            // averages across evaluators. Score is rounded, with a missing score counting as 0.
            evaluator.ScoreDetail = score.HasValue ? (decimal?)score.Value : null;
            evaluator.Score = (int)Math.Round(score ?? 0);
            s.Update(evaluator);
            return evaluator;
        }

        /// <summary>
        /// Id 0 marks a new record, which takes its id from Leave.NextId under the given key name
        /// and is inserted. Any other id merges the record into the session. The flush writes each
        /// record before the next one is handled.
        /// </summary>
        private static void Store<T>(ISession s, T record, Func<T, int> key, Action<T, int> setKey, string keyName) where T : class
        {
            if (key(record) == 0)
            {
                setKey(record, Leave.NextId<T>(s, keyName));
                s.Save(record);
            }
            else
                s.Merge(record);
            s.Flush();
        }
    }
}
