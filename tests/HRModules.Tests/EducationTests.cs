/*
 * Exercises the education business classes against the shared store: a worker's requests and the
 * manager's view of them, joining, cancelling and leaving a plan, and the score conditions a
 * definition or exam offers. The constructor runs for each test but seeds the definition, the plan
 * and its two participant rows only when the definition is missing. The second test therefore
 * reuses the first one's data, and the fixed participant row ids are never saved twice.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Dorlevel.HR.Business.Education;
using Dorlevel.HR.Business.Interfaces.Api.Education;
using Dorlevel.HR.DTO.Education;
using Dorlevel.HR.DTO.General;
using Dorlevel.HR.Entity.Education;
using ObreVio.Objects.Domain.Education;
using ObreVio.Objects.Domain.General;
using ObreVio.Objects.Enums;
using ObreVio.Objects.Enums.Performance;
using Xunit;

namespace HRModules.Tests
{
    /// <summary>
    /// Education requests, plans with participants and educators, requests to join a plan; definitions
    /// and exams with their conditions. The education controller takes the licence itself (whose
    /// constructor refuses without an SSO licence), so its business classes come from the container.
    /// </summary>
    public class EducationTests : IClassFixture<HostFixture>
    {
        private readonly HostFixture _host;
        /// <summary>
        /// Resolved from the host's container once per test instance.
        /// </summary>
        private readonly IEducationBusiness _education;

        public EducationTests(HostFixture host)
        {
            _host = host;
            _education = host.Resolve<IEducationBusiness>();
            // The lookup by code keeps the seed from being saved again when xUnit builds the class
            // for the next test.
            if (Dorlevel.HR.DataAccess.HRSession.Run(s => s.Get<EducationDefinitionDTO>("EXCEL")) == null)
            {
                HostFixture.Save(new EducationDefinitionDTO { Code = "EXCEL", Name = "Spreadsheets", ScoreRatingMaxScore = 10, ScoreRatingPassScore = 7, EducationPurpose = "Reports" });
                HostFixture.Save(new EducationPlanDTO { Code = "P1", Name = "Spreadsheets in May", Definition = "EXCEL", PlanStatus = EducationPlanTypeEnum.ActiveEducationPlan, PlanBeginDate = new DateTime(2030, 5, 1) });
                // The worker joins as a planned participant and the manager as the plan's
                // educator; the my-plan and educator-plan lists below read these rows.
                HostFixture.Save(new EducationPlanEmployeeEntity { Id = 1, PlanCode = "P1", EmployeeId = HostFixture.Worker, Status = (char)EducationPlanParticipantStatusEnum.Planned });
                HostFixture.Save(new EducationPlanEmployeeEntity { Id = 2, PlanCode = "P1", EmployeeId = HostFixture.Manager, IsEducator = true });
            }
        }

        [Fact]
        public void An_education_is_requested_seen_by_the_manager_and_plans_are_joined_taught_and_left()
        {
            // HrConfirmation 0 marks the request as not yet answered by HR.
            _education.RequestEducation(new B2EEducationRequestDTO { TypeId = 1, EducationCode = "EXCEL", RequestReason = "Reports", DemandantEmployeeId = HostFixture.Worker, RequestEmployeeId = HostFixture.Worker, HrConfirmation = 0, RequestDate = DateTime.Now });
            var mine = _education.GetEducationRequestList(HostFixture.Worker, new FilterDTO()).Items.Single(r => r.TypeId == 1);
            Assert.Equal(new object[] { HostFixture.Worker, 0, "Spreadsheets" }, new object[] { mine.RequestEmployeeId, mine.HrConfirmation, mine.Education.Name });
            Assert.Equal("Ece Arslan", _education.GetMyTeamEducationRequestList(HostFixture.Manager, new FilterDTO()).Items.First().DemandantEmployee.NameSurname);
            // The second argument is a comma-separated id list. Afterwards the manager's own list
            // holds exactly one request, filed by the manager.
            _education.RequestEducationForMyTeam(new B2EEducationRequestDTO { TypeId = 1, EducationCode = "EXCEL", RequestEmployeeId = HostFixture.Manager }, "81, 80");
            Assert.Equal(new int?[] { HostFixture.Manager }, _education.GetEducationRequestList(HostFixture.Manager, new FilterDTO()).Items.Select(r => r.RequestEmployeeId));

            Assert.Equal("P1", _education.GetMyEducationPlanList(HostFixture.Worker, new FilterDTO()).Items.Single().Code);
            Assert.Equal("Reports", _education.GetMyEducatorPlanList(HostFixture.Manager, new FilterDTO()).Items.Single().EducationPurpose);

            _education.RequestForEducationPlan(HostFixture.Worker, new EduPlanRequestDTO { EducationPlan = new EducationPlanDTO { Code = "P1" } });
            // A second request to join the same plan throws.
            Assert.Throws<InvalidOperationException>(() => _education.RequestForEducationPlan(HostFixture.Worker, new EduPlanRequestDTO { EducationPlan = new EducationPlanDTO { Code = "P1" } }));
            var plan = _education.GetEducationPlanList(HostFixture.Worker, new FilterDTO()).Items.Single();
            // A new join request waits. Cancelling it changes the situation the plans grid shows,
            // and a second cancel throws.
            Assert.Equal(EducationPlanRequestBiz.Waiting, plan.Request.Situation);
            Assert.Equal("Spreadsheets", EducationPlanRequestBiz.GetRequestDto(plan.Request.Id).EducationPlan.Education.Name);
            EducationPlanRequestBiz.CancelRequest(plan.Request.Id);
            Assert.Equal(4, _education.GetEducationPlanList(HostFixture.Worker, new FilterDTO()).Items.Single().Request.Situation); // the plans grid's 'cancelled'
            Assert.Throws<InvalidOperationException>(() => EducationPlanRequestBiz.CancelRequest(plan.Request.Id));

            // Leaving passes the plan's code as Id and records the reason on the participant row,
            // with the status set to Cancelled.
            _education.CancelEducationPlanParticipation(HostFixture.Worker, new B2EEducationNotJoinDTO { Id = "P1", Reason = "On leave" });
            var left = _education.GetMyEducationPlanList(HostFixture.Worker, new FilterDTO()).Items.Single();
            Assert.Equal(new object[] { EducationPlanParticipantStatusEnum.Cancelled, "On leave" }, new object[] { left.PlanParticipationStatus, left.NotJoinReason });
        }

        [Fact]
        public void A_request_answered_by_hr_no_longer_changes_and_score_conditions_follow_the_rating()
        {
            // This request carries a free name and no education code.
            _education.RequestEducation(new B2EEducationRequestDTO { TypeId = 2, Name = "Public speaking", DemandantEmployeeId = HostFixture.Worker });
            var request = _education.GetEducationRequestList(HostFixture.Worker, new FilterDTO()).Items.Single(r => r.Name == "Public speaking");
            // Updating works while HR has not answered. After HrConfirmation is set to 1 directly
            // in the store, updating throws and the earlier name stays.
            _education.UpdateEducationRequest(new B2EEducationRequestDTO { Code = request.Code, TypeId = 2, Name = "Speaking" });
            Dorlevel.HR.DataAccess.HRSession.Write(s => { var r = s.Get<B2EEducationRequestDTO>(request.Code); r.HrConfirmation = 1; s.Update(r); });
            Assert.Throws<InvalidOperationException>(() => _education.UpdateEducationRequest(new B2EEducationRequestDTO { Code = request.Code, TypeId = 2, Name = "Late" }));
            Assert.Equal("Speaking", ((B2EEducationRequestDTO)_education.GetEducationRequestByCode(request.Code)).Name);

            Assert.Equal(3, ((List<SelectListItemDTO>)_education.GetEducationConditionList("EXCEL")).Count);
            // A score condition's subconditions are every score from the pass score 7 up to the
            // maximum 10, while the attend condition has none.
            Assert.Equal(new[] { "7", "8", "9", "10" }, ((List<SelectListItemDTO>)_education.GetEducationSubconditionList("EXCEL", TargetGroupCondEnum.TakeAScoreEducation)).Select(x => x.Value));
            Assert.Empty((List<SelectListItemDTO>)_education.GetEducationSubconditionList("EXCEL", TargetGroupCondEnum.AttendEducation));

            HostFixture.Save(new ExamDefinitionDTO { Code = "EX1", Name = "Safety", ExamMaxScore = 3, ExamPassScore = 2 });
            var exams = _host.Resolve<IExamBusiness>();
            Assert.Equal("Safety", ((List<ExamDefinitionDTO>)exams.GetExamDefinitionList()).Single().Name);
            // Exams follow the same rule: the pass score 2 up to the maximum 3.
            Assert.Equal(new[] { "2", "3" }, ((List<SelectListItemDTO>)exams.GetExamSubconditionList("EX1", TargetGroupCondEnum.ScoreRangeExam)).Select(x => x.Value));
        }
    }
}
