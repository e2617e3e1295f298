/*
 * Employee-facing education business. Requests are read with the demandant's and requester's names
 * and the linked definition filled in; they are created with the next numeric code, changed only
 * while HR has not answered, and copied once per employee for a team. Plan membership rows split
 * into participant rows and educator rows, and an employee can ask to join an active plan while no
 * earlier request for it waits. Definitions and exams offer target conditions and score choices
 * through two shared helpers, Conditions and Scores, and all reads and writes go through
 * HRSession, with most lists paged by a date, latest first.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Dorlevel.Framework.Core.DataAccess.Criteria;
using Dorlevel.HR.Business.Interfaces.Api.Education;
using Dorlevel.HR.DataAccess;
using Dorlevel.HR.DTO.Education;
using Dorlevel.HR.DTO.General;
using Dorlevel.HR.Entity.Education;
using Dorlevel.HR.Lib.Helpers.B2E;
using NHibernate;
using NHibernate.Criterion;
using ObreVio.Objects.Domain.Education;
using ObreVio.Objects.Domain.Employee;
using ObreVio.Objects.Domain.General;
using ObreVio.Objects.Enums;
using ObreVio.Objects.Enums.Performance;
using ObreVio.Objects.UI;
using ObreVio.Objects.UI.ViewData;
using Leave = Dorlevel.HR.Business.Absentee.Leave;

namespace Dorlevel.HR.Business.Education
{
    /// <summary>
    /// Education requests (own and for the team; HrConfirmation 0 = waiting for HR), plans with
    /// their participants and educators, requests to join a plan, attended educations, and the
    /// definitions with the conditions a target can set on them.
    /// </summary>
    public class EducationBusiness : IEducationBusiness
    {
        /// <summary>
        /// The employee is the only demandant whose requests are listed.
        /// </summary>
        public IPagedResult<EducationRequestGridDTO> GetEducationRequestList(int employeeId, FilterDTO filter)
        {
            return Requests(new[] { employeeId }, filter);
        }

        public object GetEducationRequestByCode(string code)
        {
            // A missing code gives null, since Fill passes null through.
            return HRSession.Run(s => Fill(s, s.Get<B2EEducationRequestDTO>(code)));
        }

        public void DeleteEducationRequest(string code)
        {
            HRSession.Write(s =>
            {
                var request = s.Get<B2EEducationRequestDTO>(code);
                // A missing request is ignored rather than reported.
                if (request != null) s.Delete(request);
            });
        }

        /// <summary>The employee (the demandant) will not join the requested education, for the reason given.</summary>
        public void CancelEducationRequestParticipation(int employeeId, B2EEducationNotJoinDTO notJoin)
        {
            HRSession.Write(s =>
            {
                var request = s.Get<B2EEducationRequestDTO>(notJoin.Id);
                // A request of another demandant is reported exactly like a missing one, so this
                // call only changes the employee's own requests.
                if (request == null || request.DemandantEmployeeId != employeeId)
                    throw new KeyNotFoundException("Education request " + notJoin.Id + " not found.");
                request.NotJoinReason = notJoin.Reason;
                s.Update(request);
            });
        }

        /// <summary>The participant leaves the plan (cancelled), for the reason given.</summary>
        public void CancelEducationPlanParticipation(int employeeId, B2EEducationNotJoinDTO notJoin)
        {
            HRSession.Write(s =>
            {
                // Educator rows are excluded, so only the employee's participant row for the plan
                // is changed; the plan's code comes in as notJoin.Id.
                var participant = s.CreateCriteria<EducationPlanEmployeeEntity>().Add(Restrictions.Eq("PlanCode", notJoin.Id))
                    .Add(Restrictions.Eq("EmployeeId", employeeId)).Add(Restrictions.Eq("IsEducator", false)).UniqueResult<EducationPlanEmployeeEntity>();
                if (participant == null)
                    throw new KeyNotFoundException("Education plan " + notJoin.Id + " has no participant " + employeeId + ".");
                // The enum value is stored as a char in Status.
                participant.Status = (char)EducationPlanParticipantStatusEnum.Cancelled;
                participant.NotJoinReason = notJoin.Reason;
                s.Update(participant);
            });
        }

        public void RequestEducation(B2EEducationRequestDTO request)
        {
            HRSession.Write(s =>
            {
                // The new code is one above the highest numeric code among all requests, stored as
                // text, and codes that are not numbers count as 0. Example: "7", "12" and "x" give
                // "13", and no requests give "1".
                request.Code = (s.QueryOver<B2EEducationRequestDTO>().List().Select(r => int.TryParse(r.Code, out var n) ? n : 0).DefaultIfEmpty(0).Max() + 1).ToString();
                // A request given without an answer starts as waiting (0).
                request.HrConfirmation = request.HrConfirmation ?? 0;
                s.Save(request);
            });
        }

        /// <summary>The request's text and wishes change while HR has not answered it.</summary>
        public void UpdateEducationRequest(B2EEducationRequestDTO request)
        {
            HRSession.Write(s =>
            {
                var current = s.Get<B2EEducationRequestDTO>(request.Code);
                if (current == null)
                    throw new KeyNotFoundException("Education request " + request.Code + " not found.");
                // Any HR answer other than 0 locks the request; a null answer counts as 0.
                if (current.HrConfirmation.GetValueOrDefault() != 0)
                    throw new InvalidOperationException("HR has answered the education request; it can no longer change.");
                // Only these fields are copied; the demandant, the requester, the request date and
                // the HR answer keep their stored values.
                current.TypeId = request.TypeId;
                current.EducationCode = request.EducationCode;
                current.Name = request.Name;
                current.EducationDescription = request.EducationDescription;
                current.RequestReason = request.RequestReason;
                current.NewRequestReason = request.NewRequestReason;
                current.PlanRequestBegin = request.PlanRequestBegin;
                current.PlanRequestEnd = request.PlanRequestEnd;
                current.NewPlanRequestBegin = request.NewPlanRequestBegin;
                current.NewPlanRequestEnd = request.NewPlanRequestEnd;
                s.Update(current);
            });
        }

        public IPagedResult<EducationRequestGridDTO> GetMyTeamEducationRequestList(int employeeId, FilterDTO filter)
        {
            // The subordinate lookup is called with 0 here, where the tab checks call it with 1;
            // its keys become the demandants.
            return Requests(HRSession.Run(s => HRSession.Subordinates(s, employeeId, 0).Keys.ToList()), filter);
        }

        /// <summary>One request for each employee of the comma-separated list, each the demandant of its own.</summary>
        public void RequestEducationForMyTeam(B2EEducationRequestDTO request, string employeeList)
        {
            // Ids may be separated by commas or semicolons, with blanks dropped and each id
            // trimmed: "3, 5;;8" gives 3, 5 and 8, and null gives none. int.Parse throws on a
            // non-number, after the earlier ids have already got their requests.
            foreach (var id in (employeeList ?? "").Split(new[] { ',', ';' }, StringSplitOptions.RemoveEmptyEntries).Select(x => int.Parse(x.Trim())))
            {
                // MemberwiseClone, reached by reflection, gives each employee a separate shallow
                // copy, so setting the demandant and code on one does not touch the others or the
                // caller's request.
                var copy = (B2EEducationRequestDTO)request.GetType().GetMethod("MemberwiseClone", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(request, null);
                copy.DemandantEmployeeId = id;
                // An empty request date becomes the current time, and each copy then gets its own
                // code in its own write.
                copy.RequestDate = copy.RequestDate ?? DateTime.Now;
                RequestEducation(copy);
            }
        }

        public IPagedResult<EmployeeEducationDTO> GetMyAttendedEducationList(int employeeId, FilterDTO filter, object p2)
        {
            // The rows are the employee's attended educations, matched by EmployeeCode and ordered
            // with the latest EducationDate first.
            var items = HRSession.Run(s => Find<EmployeeEducationDTO>(s, "EmployeeCode", employeeId).ToList());
            return HRSession.Page(items, filter, new NOrder("EducationDate", NOrderDir.Desc));
        }

        public IPagedResult<EducationPlanEmployeeDTO> GetMyEducationPlanList(int employeeId, FilterDTO filter)
        {
            // Only participant rows are read; PlanId is the membership row's id while Code is the
            // plan's, and a missing plan leaves the plan fields null.
            var items = HRSession.Run(s => Members(s, employeeId, false).Select(m =>
            {
                var plan = s.Get<EducationPlanDTO>(m.PlanCode);
                return new EducationPlanEmployeeDTO
                {
                    EmployeeId = employeeId,
                    PlanId = m.Id,
                    Code = m.PlanCode,
                    Name = plan?.Name,
                    PlanBeginDate = plan?.PlanBeginDate,
                    PlanEndDate = plan?.PlanEndDate,
                    DurationWithType = plan?.DurationWithType,
                    PlanStartTime = plan?.PlanStartTime,
                    PlanEndTime = plan?.PlanEndTime,
                    InternalPlanStatus = (int?)plan?.PlanStatus,
                    InternalPlanParticipationStatus = m.Status,
                    NotJoinReason = m.NotJoinReason
                };
            }).ToList());
            return HRSession.Page(items, filter, new NOrder("PlanBeginDate", NOrderDir.Desc));
        }

        public IPagedResult<EducatorPlanGridDTO> GetMyEducatorPlanList(int employeeId, FilterDTO filter)
        {
            // Only educator rows are read; rows whose plan is missing are dropped, and the purpose
            // comes from the plan's definition when it has one.
            var items = HRSession.Run(s => Members(s, employeeId, true).Select(m => s.Get<EducationPlanDTO>(m.PlanCode)).Where(p => p != null).Select(p => new EducatorPlanGridDTO
            {
                Code = p.Code,
                Name = p.Name,
                EmployeeCode = employeeId.ToString(),
                EducationPurpose = p.Definition == null ? null : s.Get<EducationDefinitionDTO>(p.Definition)?.EducationPurpose,
                PlanBeginDate = p.PlanBeginDate,
                PlanEndDate = p.PlanEndDate,
                Duration = p.Duration,
                DurationWithType = p.DurationWithType
            }).ToList());
            return HRSession.Page(items, filter, new NOrder("PlanBeginDate", NOrderDir.Desc));
        }

        /// <summary>The active plans, each with the employee's latest request to join it (if any).</summary>
        public IPagedResult<EduPlanRequestDTO> GetEducationPlanList(int employeeId, FilterDTO filter)
        {
            // A plan with no status is compared as the enum's default value, and only active plans
            // are kept. The employee's requests are queried again for each plan, the one with the
            // highest Id is kept, and no ordering is given to Page.
            var items = HRSession.Run(s => s.QueryOver<EducationPlanDTO>().List()
                .Where(p => p.PlanStatus.GetValueOrDefault() == EducationPlanTypeEnum.ActiveEducationPlan)
                .Select(p => new EduPlanRequestDTO
                {
                    EducationPlan = p,
                    Request = Find<EducationPlanRequestDTO>(s, "EmployeeCode", employeeId).Where(r => r.EducationPlanCode == p.Code).OrderByDescending(r => r.Id).FirstOrDefault()
                }).ToList());
            return HRSession.Page(items, filter);
        }

        /// <summary>A waiting request of the employee to join the plan; one open request a plan.</summary>
        public void RequestForEducationPlan(int employeeId, EduPlanRequestDTO request)
        {
            // The plan code comes from the request when set, and otherwise from the plan itself;
            // with neither, the next check throws.
            var planCode = request.Request?.EducationPlanCode ?? request.EducationPlan?.Code;
            HRSession.Write(s =>
            {
                if (planCode == null || s.Get<EducationPlanDTO>(planCode) == null)
                    throw new KeyNotFoundException("Education plan " + planCode + " not found.");
                // Only a waiting request blocks a new one; requests in any other situation for the
                // same plan do not.
                if (Find<EducationPlanRequestDTO>(s, "EmployeeCode", employeeId).Any(r => r.EducationPlanCode == planCode && r.Situation == EducationPlanRequestBiz.Waiting))
                    throw new InvalidOperationException("A request to join education plan " + planCode + " is already waiting.");
                s.Save(new EducationPlanRequestDTO
                {
                    Id = Leave.NextId<EducationPlanRequestDTO>(s, "Id"),
                    EmployeeCode = employeeId,
                    EducationPlanCode = planCode,
                    Situation = EducationPlanRequestBiz.Waiting,
                    Description = request.Request?.Description
                });
            });
        }

        public object GetEducationDefinitionList(string p0)
        {
            // A null or empty category gives every definition, and the results are sorted by name.
            return HRSession.Run(s => s.QueryOver<EducationDefinitionDTO>().List()
                .Where(d => string.IsNullOrEmpty(p0) || d.CategoryCode == p0).OrderBy(d => d.Name).ToList());
        }

        public object GetRequestableEducationDefinitionList()
        {
            // The list call returns object, so it is cast back to the list it built; the code
            // becomes the value and the name the text.
            return ((List<EducationDefinitionDTO>)GetEducationDefinitionList(""))
                .Select(d => new SelectListItemDTO { Value = d.Code, Text = d.Name }).ToList();
        }

        /// <summary>Attending, and with a score rating also a score or a score range.</summary>
        public object GetEducationConditionList(string educationDefinitionCode)
        {
            var definition = HRSession.Run(s => s.Get<EducationDefinitionDTO>(educationDefinitionCode));
            // A missing definition, or one with no maximum score, gives only the attend condition.
            return Conditions(definition?.ScoreRatingMaxScore, TargetGroupCondEnum.AttendEducation, TargetGroupCondEnum.TakeAScoreEducation, TargetGroupCondEnum.ScoreRangeEducation);
        }

        public object GetEducationSubconditionList(string educationDefinitionCode, TargetGroupCondEnum? condition)
        {
            var definition = HRSession.Run(s => s.Get<EducationDefinitionDTO>(educationDefinitionCode));
            // Score choices are offered only for the two score conditions; anything else,
            // including null, gives none.
            return Scores(condition == TargetGroupCondEnum.TakeAScoreEducation || condition == TargetGroupCondEnum.ScoreRangeEducation, definition?.ScoreRatingPassScore, definition?.ScoreRatingMaxScore);
        }

        public B2EEducationViewData GetB2EViewData(int employeeId)
        {
            var result = new B2EEducationViewData();
            // One lookup feeds both the team tab and the team request action.
            var hasTeam = HRSession.Run(s => HRSession.Subordinates(s, employeeId, 1).Count > 0);
            result.MyEducationRequestsTab.Visible = true;
            result.MyEducationsTab.Visible = true;
            result.EducationPlansTab.Visible = true;
            result.MyTeamEducationRequestsTab.Visible = hasTeam;
            result.RequestActionVisible = true;
            result.RequestForMyTeamActionVisible = hasTeam;
            result.MenuItem.Visible = B2EViewDataHelper.HasVisibleTabs(result);
            return result;
        }

        internal static List<SelectListItemDTO> Conditions(double? maxScore, TargetGroupCondEnum attend, TargetGroupCondEnum score, TargetGroupCondEnum range)
        {
            // A maximum score marks a scored education, so all three conditions are offered;
            // otherwise only attending is.
            var list = maxScore.HasValue ? new[] { attend, score, range } : new[] { attend };
            // The value is the enum's number as text, and the text is its name.
            return list.Select(c => new SelectListItemDTO { Value = ((int)c).ToString(), Text = c.ToString() }).ToList();
        }

        /// <summary>The scores a score condition can name: from the pass score (or 0) up to the maximum.</summary>
        internal static List<SelectListItemDTO> Scores(bool scored, double? passScore, double? maxScore)
        {
            if (!scored || !maxScore.HasValue)
                return new List<SelectListItemDTO>();
            // The pass score is rounded up, so a fractional pass score starts at the next whole
            // number.
            var from = (int)Math.Ceiling(passScore ?? 0);
            // Example: a pass score of 59.5 and a maximum of 100 give 60 to 100, and no pass score
            // with a maximum of 10 gives 0 to 10. A pass score above the maximum gives none, since
            // the count is clamped at 0, and a maximum of 9.9 is cut to 9.
            return Enumerable.Range(from, Math.Max((int)maxScore.Value - from + 1, 0)).Select(x => new SelectListItemDTO { Value = x.ToString(), Text = x.ToString() }).ToList();
        }

        private static IPagedResult<EducationRequestGridDTO> Requests(ICollection<int> demandants, FilterDTO filter)
        {
            // Requests with no demandant are skipped; each kept request is filled and copied into
            // a grid row.
            var items = HRSession.Run(s => s.QueryOver<B2EEducationRequestDTO>().List()
                .Where(r => r.DemandantEmployeeId.HasValue && demandants.Contains(r.DemandantEmployeeId.Value))
                .Select(r => Grid(Fill(s, r))).ToList());
            return HRSession.Page(items, filter, new NOrder("RequestDate", NOrderDir.Desc));
        }

        private static B2EEducationRequestDTO Fill(ISession s, B2EEducationRequestDTO r)
        {
            if (r == null) return null;
            // An empty education code leaves Education null without a query.
            r.Education = string.IsNullOrEmpty(r.EducationCode) ? null : s.Get<EducationDefinitionDTO>(r.EducationCode);
            r.DemandantEmployee = Summary(s, r.DemandantEmployeeId);
            r.RequestEmployee = Summary(s, r.RequestEmployeeId);
            return r;
        }

        private static EmployeeSummaryDTO Summary(ISession s, int? employeeId)
        {
            // A missing id gives a null summary; otherwise the name comes from HRSession.NameOf.
            return employeeId.HasValue ? new EmployeeSummaryDTO { Code = employeeId.Value, NameSurname = HRSession.NameOf(s, employeeId.Value) } : null;
        }

        /// <summary>The request as a grid row (the properties both have).</summary>
        private static EducationRequestGridDTO Grid(B2EEducationRequestDTO r)
        {
            var row = new EducationRequestGridDTO();
            // Target properties that are read-only, absent on the request, or of an unassignable
            // type stay at their defaults.
            foreach (var p in typeof(EducationRequestGridDTO).GetProperties().Where(p => p.CanWrite))
            {
                var source = typeof(B2EEducationRequestDTO).GetProperty(p.Name);
                if (source != null && source.CanRead && p.PropertyType.IsAssignableFrom(source.PropertyType))
                    p.SetValue(row, source.GetValue(r));
            }
            return row;
        }

        private static IList<EducationPlanEmployeeEntity> Members(ISession s, int employeeId, bool educators)
        {
            // IsEducator splits one table into educator rows and participant rows.
            return s.CreateCriteria<EducationPlanEmployeeEntity>().Add(Restrictions.Eq("EmployeeId", employeeId)).Add(Restrictions.Eq("IsEducator", educators)).List<EducationPlanEmployeeEntity>();
        }

        private static IList<T> Find<T>(ISession s, string property, object value) where T : class
        {
            // Applies an equality test on one property; it is used for requests, attended
            // educations and plan requests by employee.
            return s.CreateCriteria<T>().Add(Restrictions.Eq(property, value)).List<T>();
        }
    }

    /// <summary>Exam definitions and the conditions a target can set on them.</summary>
    public class ExamBusiness : IExamBusiness
    {
        public object GetExamDefinitionList()
        {
            return HRSession.Run(s => s.QueryOver<ExamDefinitionDTO>().List().OrderBy(d => d.Name).ToList());
        }

        public object GetExamConditionList()
        {
            // Passing 1 as the maximum means exams always get all three conditions.
            return EducationBusiness.Conditions(1, TargetGroupCondEnum.AttendExam, TargetGroupCondEnum.TakeAScoreExam, TargetGroupCondEnum.ScoreRangeExam);
        }

        public object GetExamSubconditionList(string examDefinitionCode, TargetGroupCondEnum? condition)
        {
            var exam = HRSession.Run(s => s.Get<ExamDefinitionDTO>(examDefinitionCode));
            // Unlike an education, a missing exam or maximum only empties the score choices, not
            // the conditions.
            return EducationBusiness.Scores(condition == TargetGroupCondEnum.TakeAScoreExam || condition == TargetGroupCondEnum.ScoreRangeExam, exam?.ExamPassScore, exam?.ExamMaxScore);
        }
    }
}
