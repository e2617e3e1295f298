/*
 * Supports the performance process: periods, scales, an employee's target groups and their
 * details, the details' scales and realisation conditions, and the confirmation of targets. The
 * static Perf class loads records through an open session, and the business classes wrap it in
 * HRSession.Run or HRSession.Write. Any change to a detail, its scales or its conditions first
 * calls PerformanceEmployeeTargetGroupDetailBusiness.Open. Open follows the path target group →
 * performance employee and refuses the change once TargetsOpen is false.
 * PerformanceEmployeeBusiness moves TargetInputConfirmation through its steps, which decides when
 * that lock applies.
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
using NHibernate.Criterion;
using ObreVio.Objects.Domain.General;
using ObreVio.Objects.Domain.Performance;
using ObreVio.Objects.Enums;
using ObreVio.Objects.Enums.Performance;
using ObreVio.Objects.UI;
using ObreVio.Objects.UI.ViewData;
using Leave = Dorlevel.HR.Business.Absentee.Leave;
using YesNoEnum = ObreVio.Objects.Enums.Performance.YesNoEnum;

namespace Dorlevel.HR.Business.Performance
{
    /// <summary>
    /// Performance periods and their records: a main period with its scales, interim periods,
    /// the employees evaluated in an interim period (PerformanceEmployeeDTO), their target groups
    /// with weighted details, and the evaluators who score them.
    /// </summary>
    internal static class Perf
    {
        /// <summary>
        /// An equality filter on a mapped property given by name, so a misspelt name fails only
        /// when the query runs.
        /// </summary>
        public static IList<T> Where<T>(ISession s, string property, object value) where T : class
        {
            return s.CreateCriteria<T>().Add(Restrictions.Eq(property, value)).List<T>();
        }

        public static PerformanceEmployeeDTO Employee(ISession s, int interimPeriodEmployeeId)
        {
            // Throws rather than returning null, so callers can use the result directly.
            var pe = s.Get<PerformanceEmployeeDTO>(interimPeriodEmployeeId);
            if (pe == null)
                throw new KeyNotFoundException("Performance employee " + interimPeriodEmployeeId + " not found.");
            return pe;
        }

        public static IList<PerformanceEmployeeTargetGroupDTO> Groups(ISession s, int interimPeriodEmployeeId)
        {
            // Groups come in id order, and each one's TargetGroup is loaded separately; it is null
            // when TargetGroupCode is empty.
            var groups = Where<PerformanceEmployeeTargetGroupDTO>(s, "InterimEmployeeCode", interimPeriodEmployeeId).OrderBy(g => g.EmployeeTargetGroupId).ToList();
            foreach (var g in groups)
                g.TargetGroup = g.TargetGroupCode.HasValue ? s.Get<PerformanceTargetGroupDTO>(g.TargetGroupCode.Value) : null;
            return groups;
        }

        public static IList<PerformanceEmployeeTargetGroupDetailDTO> Details(ISession s, int employeeTargetGroupId)
        {
            return Where<PerformanceEmployeeTargetGroupDetailDTO>(s, "EmployeeTargetGroupCode", employeeTargetGroupId).OrderBy(d => d.SequenceNo).ToList();
        }

        public static PerformanceMainPeriodAllDTO MainPeriod(ISession s, PerformanceEmployeeDTO pe)
        {
            var interim = s.Get<PerformanceInterimPeriodDTO>(pe.InterimPeriodId);
            // Two lookups, from employee to interim period to main period. The result is null when
            // the interim period is missing.
            return interim == null ? null : s.Get<PerformanceMainPeriodAllDTO>(interim.MainPeriodId);
        }

        public static IList<PerformanceMainPeriodScaleDTO> Scales(ISession s, int mainPeriodId)
        {
            return Where<PerformanceMainPeriodScaleDTO>(s, "MainPeriodId", mainPeriodId).OrderBy(x => x.ScaleValue).ToList();
        }

        /// <summary>Targets are open to changes until the supervisor has confirmed them.</summary>
        public static bool TargetsOpen(PerformanceEmployeeDTO pe)
        {
            // A null status counts as TargetsDefining. The check depends on the enum's numeric
            // order, so every status ordered before ConfirmedbySupervisor leaves the targets open.
            return (pe.TargetInputConfirmation ?? PerfConfirmationEnum.TargetsDefining) < PerfConfirmationEnum.ConfirmedbySupervisor;
        }

        public static PerformanceProcessEnum Process(PerformanceEmployeeDTO pe)
        {
            if (TargetsOpen(pe)) return PerformanceProcessEnum.DefineTarget;
            // While targets are open the employee is defining targets. After that the evaluation
            // runs until the evaluation confirmation reaches LastConfirmation.
            return pe.Confirmation == EvaluationConfirmationEnum.LastConfirmation ? PerformanceProcessEnum.EvaluationCompleted : PerformanceProcessEnum.Evaluation;
        }

        /// <summary>The weighted mean of (value, weight) pairs; weights that are all zero count equally.</summary>
        public static double? Weighted(IEnumerable<Tuple<double?, double>> values)
        {
            // Entries without a value are dropped together with their weights, and an empty result
            // gives null.
            var given = values.Where(v => v.Item1.HasValue).ToList();
            if (given.Count == 0) return null;
            var total = given.Sum(v => v.Item2);
            // Example: (80,30), (60,70) and (null,100) give (2400+4200)/100 = 66. With (80,0) and
            // (60,0) the total weight is 0, so the plain average 70 is used.
            var mean = total > 0 ? given.Sum(v => v.Item1.Value * v.Item2) / total : given.Average(v => v.Item1.Value);
            // Math.Round uses banker's rounding by default, so 2.345 becomes 2.34.
            return Math.Round(mean, 2);
        }
    }

    public class PerformanceMainPeriodBusiness : IPerformanceMainPeriodBusiness
    {
        public object GetPerformanceMainPeriodByMainPeriodId(int mainPeriodId)
        {
            return HRSession.Run(s => s.Get<PerformanceMainPeriodAllDTO>(mainPeriodId));
        }

        public object GetPerformanceMainPeriodByInterimPeriodEmployeeId(int interimPeriodEmployeeId)
        {
            // An unknown performance employee throws KeyNotFoundException, while a missing interim
            // or main period returns null.
            return HRSession.Run(s => Perf.MainPeriod(s, Perf.Employee(s, interimPeriodEmployeeId)));
        }
    }

    public class PerformanceMainPeriodScaleBusiness : IPerformanceMainPeriodScaleBusiness
    {
        public IList<PerformanceMainPeriodScaleDTO> GetPerformanceMainPeriodScaleListByMainPeriodId(int mainPeriodId)
        {
            return HRSession.Run(s => Perf.Scales(s, mainPeriodId));
        }

        public object GetPerformanceMainPeriodScaleSelectListByMainPeriodId(int mainPeriodId)
        {
            // Value is the scale value as text and Text is its explanation, in ascending scale
            // order.
            return GetPerformanceMainPeriodScaleListByMainPeriodId(mainPeriodId)
                .Select(x => new SelectListItemDTO { Value = x.ScaleValue.ToString(), Text = x.Explanation }).ToList();
        }
    }

    /// <summary>Interim periods; the active ones are those in progress, earliest first.</summary>
    public class PerformanceInterimPeriodBusiness : IPerformanceInterimPeriodBusiness
    {
        public object GetPerformanceInterimPeriodByInterimPeriodId(int interimPeriodId)
        {
            return HRSession.Run(s => s.Get<PerformanceInterimPeriodDTO>(interimPeriodId));
        }

        public object GetFirstActivePerformanceInterimPeriodId()
        {
            // When no period is in progress, the int default 0 is returned, not null.
            return Active(null).Select(p => p.InterimPeriodId).FirstOrDefault();
        }

        public object GetFirstActivePerformanceInterimPeriod()
        {
            return Active(null).FirstOrDefault();
        }

        public object GetFirstActivePerformanceInterimPeriodByEvaluatorEmployeeId(int evaluatorEmployeeId)
        {
            // Only the active periods in which this employee evaluates someone.
            return Active(EvaluatedBy(evaluatorEmployeeId)).FirstOrDefault();
        }

        public object GetFirstActivePerformanceInterimPeriodByTargetSetterEmployeeId(int targetSetterEmployeeId)
        {
            return Active(TargetsSetBy(targetSetterEmployeeId)).FirstOrDefault();
        }

        public object GetActivePerformanceInterimPeriodSelectListByEvaluatorEmployeeId(int evaluatorEmployeeId)
        {
            return SelectList(Active(EvaluatedBy(evaluatorEmployeeId)));
        }

        public object GetActivePerformanceInterimPeriodSelectListByTargetSetterEmployeeId(int targetSetterEmployeeId)
        {
            return SelectList(Active(TargetsSetBy(targetSetterEmployeeId)));
        }

        /// <summary>The active interim periods of the same main period as the given one.</summary>
        public object GetActivePerformanceInterimPeriodListByInterimPeriodId(int interimPeriodId)
        {
            var period = (PerformanceInterimPeriodDTO)GetPerformanceInterimPeriodByInterimPeriodId(interimPeriodId);
            // An unknown period gives an empty list. The given period appears in the result only
            // if it is itself in progress.
            return period == null ? new List<PerformanceInterimPeriodDTO>() : Active(null).Where(p => p.MainPeriodId == period.MainPeriodId).ToList();
        }

        private static List<PerformanceInterimPeriodDTO> Active(Func<ISession, ICollection<int>> periods)
        {
            return HRSession.Run(s =>
            {
                // The restriction runs in the same session. Null means every in-progress period
                // qualifies.
                var only = periods == null ? null : periods(s);
                return Perf.Where<PerformanceInterimPeriodDTO>(s, "Status", (StatuEnum?)StatuEnum.InProgress)
                    .Where(p => only == null || only.Contains(p.InterimPeriodId))
                    .OrderBy(p => p.InterimPeriodBeginDate).ThenBy(p => p.InterimPeriodId).ToList();
            });
        }

        private static Func<ISession, ICollection<int>> EvaluatedBy(int employeeId)
        {
            // Evaluator rows lead to their performance employees and then to interim period ids.
            // Rows whose employee is missing are skipped, and repeated ids do no harm to Contains.
            return s => Perf.Where<PerformanceEmployeeEvaluatorDTO>(s, "EvaluatorEmployeeCode", employeeId)
                .Select(e => s.Get<PerformanceEmployeeDTO>(e.InterimEmployeeCode)).Where(pe => pe != null).Select(pe => pe.InterimPeriodId).ToList();
        }

        private static Func<ISession, ICollection<int>> TargetsSetBy(int employeeId)
        {
            return s => Perf.Where<PerformanceEmployeeTargetGroupDTO>(s, "TargetSetterEmployeeCode", employeeId)
                .Select(g => s.Get<PerformanceEmployeeDTO>(g.InterimEmployeeCode)).Where(pe => pe != null).Select(pe => pe.InterimPeriodId).ToList();
        }

        private static List<SelectListItemDTO> SelectList(IEnumerable<PerformanceInterimPeriodDTO> periods)
        {
            return periods.Select(p => new SelectListItemDTO { Value = p.InterimPeriodId.ToString(), Text = p.InterimPeriodName }).ToList();
        }
    }

    public class PerformanceEmployeeTargetGroupBusiness : IPerformanceEmployeeTargetGroupBusiness
    {
        public object IsEmployeeTargetSetterOfAnyPerformanceEmployeeAsSupervisor(int employeeId)
        {
            // Only groups whose setter type is Supervisor or UpperSupervisor count; other setter
            // types give false.
            return HRSession.Run(s => Perf.Where<PerformanceEmployeeTargetGroupDTO>(s, "TargetSetterEmployeeCode", employeeId)
                .Any(g => g.TargetSetterType == TargetSetterTypeEnum.Supervisor || g.TargetSetterType == TargetSetterTypeEnum.UpperSupervisor));
        }
    }

    /// <summary>The details (targets) of an employee's target group, while the targets are open.</summary>
    public class PerformanceEmployeeTargetGroupDetailBusiness : IPerformanceEmployeeTargetGroupDetailBusiness
    {
        public object GetPerformanceEmployeeTargetGroupDetailByEmployeeTargetGroupDetId(int employeeTargetGroupDetId)
        {
            return HRSession.Run(s => s.Get<PerformanceEmployeeTargetGroupDetailDTO>(employeeTargetGroupDetId));
        }

        public int AddPerformanceEmployeeTargetGroupDetailAndGetId(PerformanceEmployeeTargetGroupDetailDTO performanceEmployeeTargetGroupDetail)
        {
            var detail = performanceEmployeeTargetGroupDetail;
            return HRSession.Run(s =>
            {
                // The lock and weight checks run before an id is reserved or anything is saved.
                Check(s, detail);
                detail.EmployeeTargetGroupDetId = Leave.NextId<PerformanceEmployeeTargetGroupDetailDTO>(s, "EmployeeTargetGroupDetId");
                if (detail.SequenceNo == 0)
                    detail.SequenceNo = Perf.Details(s, detail.EmployeeTargetGroupCode).Select(d => d.SequenceNo).DefaultIfEmpty(0).Max() + 1;
                s.Save(detail);
                return detail.EmployeeTargetGroupDetId;
            }, true);
        }

        public void UpdatePerformanceEmployeeTargetGroupDetail(PerformanceEmployeeTargetGroupDetailDTO performanceEmployeeTargetGroupDetail)
        {
            HRSession.Write(s =>
            {
                Check(s, performanceEmployeeTargetGroupDetail);
                // Merge copies the given state onto the session's instance, so the object that was
                // passed in stays detached.
                s.Merge(performanceEmployeeTargetGroupDetail);
            });
        }

        /// <summary>A detail goes with its scales and conditions.</summary>
        public void DeletePerformanceEmployeeTargetGroupDetail(int employeeTargetGroupDetId)
        {
            HRSession.Write(s =>
            {
                var detail = s.Get<PerformanceEmployeeTargetGroupDetailDTO>(employeeTargetGroupDetId);
                // A missing detail is ignored without an error.
                if (detail == null) return;
                Open(s, detail.EmployeeTargetGroupCode);
                // The detail's scales and conditions are deleted before the detail itself.
                foreach (var x in Perf.Where<PerformanceEmployeeTargetScaleDTO>(s, "EmployeeTargetGroupDetId", employeeTargetGroupDetId)) s.Delete(x);
                foreach (var x in Perf.Where<PerformanceEmployeeTargetGroupDetailConditionDTO>(s, "TargetGroupDetailId", employeeTargetGroupDetId)) s.Delete(x);
                s.Delete(detail);
            });
        }

        /// <summary>The text that names a target: what it is about, which one, the condition and the value to reach.</summary>
        public object CreateTargetGroupDetailExplanation(TargetGroupObjectTypeEnum objectType, string code, TargetGroupCondEnum condition, string targetValue)
        {
            // Empty parts are left out, so an empty code does not leave a double space between the
            // object type and the condition.
            return string.Join(" ", new[] { objectType.ToString(), code, condition.ToString(), targetValue }.Where(x => !string.IsNullOrEmpty(x)));
        }

        private static void Check(ISession s, PerformanceEmployeeTargetGroupDetailDTO detail)
        {
            // The lock is checked first, so a confirmed group is reported as locked even when the
            // weights would also fail.
            Open(s, detail.EmployeeTargetGroupCode);
            if (!PerformanceBusiness.WeightFits(s, detail))
                throw new InvalidOperationException("The weights of the target group's details exceed 100.");
        }

        internal static void Open(ISession s, int employeeTargetGroupId)
        {
            var group = s.Get<PerformanceEmployeeTargetGroupDTO>(employeeTargetGroupId);
            if (group == null)
                throw new KeyNotFoundException("Employee target group " + employeeTargetGroupId + " not found.");
            // The group must exist, its performance employee must exist (Perf.Employee throws
            // otherwise), and the targets must still be open.
            if (!Perf.TargetsOpen(Perf.Employee(s, group.InterimEmployeeCode)))
                throw new InvalidOperationException("The targets are confirmed and can no longer change.");
        }
    }

    /// <summary>The scale explanations of a target detail; by default the main period's scales.</summary>
    public class PerformanceEmployeeTargetScaleBusiness : IPerformanceEmployeeTargetScaleBusiness
    {
        public object GetDefaultPerformanceEmployeeTargetScaleList(int employeeTargetGroupCode)
        {
            // Detail id 0 marks scales that are not yet tied to a detail.
            return HRSession.Run(s => Defaults(s, employeeTargetGroupCode, 0));
        }

        public object GetPerformanceEmployeeTargetScaleList(int employeeTargetGroupCode, int employeeTargetGroupDetId)
        {
            return HRSession.Run(s =>
            {
                var stored = Perf.Where<PerformanceEmployeeTargetScaleDTO>(s, "EmployeeTargetGroupDetId", employeeTargetGroupDetId).OrderBy(x => x.ScaleValue).ToList();
                // Stored scales take precedence. Only when none are stored are the main period's
                // scales returned, tied to the given detail id.
                return stored.Count > 0 ? stored : Defaults(s, employeeTargetGroupCode, employeeTargetGroupDetId);
            });
        }

        public void SavePerformanceEmployeeTargetScaleList(int employeeTargetGroupCode, List<PerformanceEmployeeTargetScaleDTO> employeeTargetScaleList)
        {
            HRSession.Write(s =>
            {
                // Only the group is checked. Each scale keeps the EmployeeTargetGroupDetId it
                // already carries.
                PerformanceEmployeeTargetGroupDetailBusiness.Open(s, employeeTargetGroupCode);
                foreach (var x in employeeTargetScaleList)
                {
                    x.Id = Leave.NextId<PerformanceEmployeeTargetScaleDTO>(s, "Id");
                    s.Save(x);
                    // Every row is flushed as soon as it is saved, before the next NextId call.
                    s.Flush();
                }
            });
        }

        public void UpdatePerformanceEmployeeTargetScaleList(int employeeTargetGroupCode, int employeeTargetGroupDetId, List<PerformanceEmployeeTargetScaleDTO> employeeTargetScaleList)
        {
            HRSession.Write(s =>
            {
                // The old scales are deleted and flushed in one HRSession.Write. The new ones are
                // saved in a second call, which is the one that runs the Open check.
                foreach (var x in Perf.Where<PerformanceEmployeeTargetScaleDTO>(s, "EmployeeTargetGroupDetId", employeeTargetGroupDetId)) s.Delete(x);
                s.Flush();
            });
            foreach (var x in employeeTargetScaleList) x.EmployeeTargetGroupDetId = employeeTargetGroupDetId;
            SavePerformanceEmployeeTargetScaleList(employeeTargetGroupCode, employeeTargetScaleList);
        }

        private static List<PerformanceEmployeeTargetScaleDTO> Defaults(ISession s, int employeeTargetGroupCode, int detailId)
        {
            var group = s.Get<PerformanceEmployeeTargetGroupDTO>(employeeTargetGroupCode);
            var main = group == null ? null : Perf.MainPeriod(s, Perf.Employee(s, group.InterimEmployeeCode));
            // A missing group or main period gives an empty list. Explanation and MainExplanation
            // both start as the main period's text.
            return main == null ? new List<PerformanceEmployeeTargetScaleDTO>() : Perf.Scales(s, main.MainPeriodId)
                .Select(x => new PerformanceEmployeeTargetScaleDTO { EmployeeTargetGroupDetId = detailId, ScaleValue = x.ScaleValue, Explanation = x.Explanation, MainExplanation = x.Explanation }).ToList();
        }
    }

    /// <summary>Realisation conditions of a target detail: the score an evaluation gets for a realised value.</summary>
    public class PerformanceEmployeeTargetGroupDetailConditionBusiness : Interfaces.Performance.IPerformanceEmployeeTargetGroupDetailConditionBusiness
    {
        public object GetListByTargetGroupDetailId(int employeeTargetGroupDetId)
        {
            // Ordering by Id gives the order that GetEvaluationScoreByRealizationValue uses when
            // it looks for the first match.
            return HRSession.Run(s => Perf.Where<PerformanceEmployeeTargetGroupDetailConditionDTO>(s, "TargetGroupDetailId", employeeTargetGroupDetId).OrderBy(c => c.Id).ToList());
        }

        /// <summary>Each condition needs an operator, a value and a score within the main period's scale.</summary>
        public void Validate(int employeeTargetGroupId, List<PerformanceEmployeeTargetGroupDetailConditionDTO> conditions)
        {
            HRSession.Run(s =>
            {
                PerformanceEmployeeTargetGroupDetailBusiness.Open(s, employeeTargetGroupId);
                // Open has already thrown if the group is missing, so group is not null here.
                var group = s.Get<PerformanceEmployeeTargetGroupDTO>(employeeTargetGroupId);
                var main = Perf.MainPeriod(s, Perf.Employee(s, group.InterimEmployeeCode));
                // The limit is ShownScaleMaxValue, then Scale, then 100, which also applies when
                // there is no main period. Example: with a limit of 5, scores 0 and 5 pass and 6
                // throws.
                var max = main?.ShownScaleMaxValue ?? main?.Scale ?? 100;
                foreach (var c in conditions ?? new List<PerformanceEmployeeTargetGroupDetailConditionDTO>())
                {
                    if (!c.Operator.HasValue || !c.RealizationValue.HasValue || !c.EvaluationScore.HasValue)
                        throw new ArgumentException("A realisation condition needs an operator, a value and a score.");
                    if (c.EvaluationScore < 0 || c.EvaluationScore > max)
                        throw new ArgumentException("A realisation condition's score must lie between 0 and " + max + ".");
                }
                // The 0 only satisfies Run, whose lambda returns a value; Validate gives nothing
                // back.
                return 0;
            });
        }

        /// <summary>Conditions on realised values apply to measurable targets: scored ones and free targets.</summary>
        public bool IsRealizationConditionEnabled(TargetGroupObjectTypeEnum? objectType, TargetGroupCondEnum? condition)
        {
            // The listed object types always allow conditions. Every other type, including a null
            // one, allows them only with one of the three take-a-score conditions.
            switch (objectType)
            {
                case TargetGroupObjectTypeEnum.FreeText:
                case TargetGroupObjectTypeEnum.SqlText:
                case TargetGroupObjectTypeEnum.Objective:
                case TargetGroupObjectTypeEnum.KpiCriteria:
                case TargetGroupObjectTypeEnum.TARGET:
                    return true;
                default:
                    return condition == TargetGroupCondEnum.TakeAScoreEducation || condition == TargetGroupCondEnum.TakeAScoreCertificate || condition == TargetGroupCondEnum.TakeAScoreExam;
            }
        }

        public object GetOperatorSelectList()
        {
            // Value is the operator's number and Text its name, the same form that Operator is
            // stored in.
            return Enum.GetValues(typeof(TargetRealizationConditionOperatorEnum)).Cast<TargetRealizationConditionOperatorEnum>()
                .Select(o => new SelectListItemDTO { Value = ((int)o).ToString(), Text = o.ToString() }).ToList();
        }

        public void SaveOrUpdate(List<PerformanceEmployeeTargetGroupDetailConditionDTO> conditionList)
        {
            HRSession.Write(s =>
            {
                foreach (var c in conditionList)
                {
                    // An Id of 0 marks a new condition, which gets an id from NextId. Any other
                    // condition is merged onto its stored row.
                    if (c.Id == 0)
                    {
                        c.Id = Leave.NextId<PerformanceEmployeeTargetGroupDetailConditionDTO>(s, "Id");
                        s.Save(c);
                    }
                    else
                        s.Merge(c);
                    s.Flush();
                }
            });
        }

        public void Delete(int id)
        {
            HRSession.Write(s =>
            {
                var c = s.Get<PerformanceEmployeeTargetGroupDetailConditionDTO>(id);
                if (c != null) s.Delete(c);
            });
        }

        /// <summary>The score of the first condition (in entry order) that the realised value meets; null when none does.</summary>
        public object GetEvaluationScoreByRealizationValue(int employeeTargetGroupDetId, double realizationValue)
        {
            var conditions = (List<PerformanceEmployeeTargetGroupDetailConditionDTO>)GetListByTargetGroupDetailId(employeeTargetGroupDetId);
            // The first match wins and conditions without an operator or value are skipped.
            // Example: with (>= 90 → 5) then (>= 70 → 4), 95 gives 5, 75 gives 4 and 50 gives
            // null.
            return conditions.FirstOrDefault(c => c.Operator.HasValue && c.RealizationValue.HasValue && Meets(realizationValue, c.Operator.Value, c.RealizationValue.Value))?.EvaluationScore;
        }

        private static bool Meets(double value, TargetRealizationConditionOperatorEnum op, double limit)
        {
            switch (op)
            {
                case TargetRealizationConditionOperatorEnum.Equal: return value == limit;
                case TargetRealizationConditionOperatorEnum.NotEqual: return value != limit;
                case TargetRealizationConditionOperatorEnum.LessThan: return value < limit;
                case TargetRealizationConditionOperatorEnum.GreaterThan: return value > limit;
                case TargetRealizationConditionOperatorEnum.LessThanOrEqual: return value <= limit;
                // The default branch covers GreaterThanOrEqual and any operator not listed above.
                // All comparisons are exact double comparisons.
                default: return value >= limit;
            }
        }
    }

    /// <summary>
    /// The targets' confirmation steps: the target setter completes them (waiting), the employee and
    /// then the supervisor confirm; a rejection sends them back to defining.
    /// </summary>
    public class PerformanceEmployeeBusiness : IPerformanceEmployeeBusiness
    {
        public void SaveAndCompleteTargetDefines(int loggedInEmployeeId, int interimPeriodEmployeeId)
        {
            HRSession.Write(s =>
            {
                var pe = Perf.Employee(s, interimPeriodEmployeeId);
                if (!Perf.TargetsOpen(pe))
                    throw new InvalidOperationException("The targets are already confirmed.");
                var groups = Perf.Groups(s, interimPeriodEmployeeId);
                // The signed-in employee marks only the groups they set; groups with other setters
                // keep their state.
                foreach (var g in groups.Where(g => g.TargetSetterEmployeeCode == loggedInEmployeeId))
                {
                    g.IsTargetSetCompleted = YesNoEnum.Yes;
                    s.Update(g);
                }
                // Once every group is complete the targets move to Waiting. An employee with no
                // groups reaches Waiting straight away.
                if (groups.All(g => g.IsTargetSetCompleted == YesNoEnum.Yes))
                {
                    pe.TargetInputConfirmation = PerfConfirmationEnum.Waiting;
                    s.Update(pe);
                }
            });
        }

        public void ConfirmTargetsAsEmployee(int interimPeriodEmployeeId)
        {
            // Allowed only from Waiting; any other state throws, as Move requires.
            Move(interimPeriodEmployeeId, PerfConfirmationEnum.Waiting, PerfConfirmationEnum.ConfirmedbyEmployee);
        }

        public void ConfirmTargetsAsSupervisor(int interimPeriodEmployeeId)
        {
            // Allowed only after the employee has confirmed. This step closes the targets for any
            // further change.
            Move(interimPeriodEmployeeId, PerfConfirmationEnum.ConfirmedbyEmployee, PerfConfirmationEnum.ConfirmedbySupervisor);
        }

        public void RejectTargets(int interimPeriodEmployeeId)
        {
            HRSession.Write(s =>
            {
                var pe = Perf.Employee(s, interimPeriodEmployeeId);
                // A rejection is possible only while the targets are open, for example from
                // Waiting or ConfirmedbyEmployee.
                if (!Perf.TargetsOpen(pe))
                    throw new InvalidOperationException("The targets are already confirmed.");
                pe.TargetInputConfirmation = PerfConfirmationEnum.TargetsDefining;
                s.Update(pe);
                // Every group is reset, including those of other target setters, so all of them
                // have to complete again.
                foreach (var g in Perf.Groups(s, interimPeriodEmployeeId))
                {
                    g.IsTargetSetCompleted = YesNoEnum.No;
                    s.Update(g);
                }
            });
        }

        /// <summary>The employee's finally confirmed evaluations with their score and scale.</summary>
        public IPagedResult<PerformanceEvaluationResultDTO> GetMyPerformanceEvaluationResults(int loggedInEmployeeId, FilterDTO filter)
        {
            var items = HRSession.Run(s => Perf.Where<PerformanceEmployeeDTO>(s, "EmployeeCode", loggedInEmployeeId)
                .Where(pe => pe.Confirmation == EvaluationConfirmationEnum.LastConfirmation).Select(pe =>
                {
                    var interim = s.Get<PerformanceInterimPeriodDTO>(pe.InterimPeriodId);
                    var main = Perf.MainPeriod(s, pe);
                    return new PerformanceEvaluationResultDTO
                    {
                        InterimPeriodEmployeeId = pe.InterimPeriodEmployeeId,
                        EmployeeId = pe.EmployeeCode,
                        InterimPeriodId = pe.InterimPeriodId,
                        InterimPeriodName = interim?.InterimPeriodName,
                        MainPeriodId = main?.MainPeriodId ?? 0,
                        MainPeriodName = main?.MainPeriodName,
                        EvalutionResult = pe.Scale.HasValue ? pe.ScoreDetail + " (" + pe.Scale + ")" : Convert.ToString(pe.ScoreDetail)
                    };
                }).ToList());
            // Paging runs in memory, newest interim period id first.
            return HRSession.Page(items, filter, new NOrder("InterimPeriodId", NOrderDir.Desc));
        }

        private static void Move(int interimPeriodEmployeeId, PerfConfirmationEnum from, PerfConfirmationEnum to)
        {
            HRSession.Write(s =>
            {
                var pe = Perf.Employee(s, interimPeriodEmployeeId);
                // The state must match from exactly. A null state never matches, so it throws as
                // well.
                if (pe.TargetInputConfirmation != from)
                    throw new InvalidOperationException("The targets are " + pe.TargetInputConfirmation + ", not " + from + ".");
                pe.TargetInputConfirmation = to;
                s.Update(pe);
            });
        }
    }
}
