/*
 * Drives leave requests through a two-step approval route and checks the approvals and leave
 * states that result. The constructor saves a chain once, Clerk 302 under Lead 301 under Director
 * 300, and an Absence definition whose steps go to the Supervisor and then the UpperSupervisor.
 * Request files a one-day leave for 302 at a day offset from Monday 2031-03-03, and each test uses
 * its own offsets and absence type code so requests don't collide. Steps are found in an
 * approver's in-progress list filtered by Of, answered through controllers or adapters, and
 * checked through State and Master.
 */
using System;
using System.Linq;
using System.Net;
using System.Web.Http.Results;
using Dorlevel.Framework.Core.DataAccess.Criteria;
using Dorlevel.HR.Business.Adapters.Absence;
using Dorlevel.HR.Business.Adapters.Approval;
using Dorlevel.HR.DataAccess;
using Dorlevel.HR.DTO.Api.Leave;
using Dorlevel.HR.DTO.General;
using Dorlevel.HR.Entity.Employee;
using Dorlevel.HR.Lib;
using HR.Rest.Core.Models.Common;
using HR.Rest.WebApi.Controllers.v1.Absence;
using HR.Rest.WebApi.Controllers.v1.Approval;
using HR.Rest.WebApi.Controllers.v1.B2E;
using ObreVio.Objects.Domain.Approval;
using ObreVio.Objects.Enums;
using Xunit;

namespace HRLeave.Tests
{
    /// <summary>
    /// Approvals of leave requests: the approvers' in-progress lists, approving and rejecting
    /// steps through the general and the absence adapters, bulk answers, the graph, and the
    /// answers given from an e-mail link with its encrypted key.
    /// </summary>
    public class ApprovalTests : IClassFixture<HostFixture>
    {
        /// <summary>
        /// Every request date counts from this Monday, e.g. offset 28 gives 2031-03-31.
        /// </summary>
        private static readonly DateTime Monday = new DateTime(2031, 3, 3);
        private readonly HostFixture _host;
        /// <summary>
        /// Static, so the shared records are saved only once though xUnit builds the class for
        /// every test. The unlocked check relies on parallel test runs being turned off by the
        /// assembly attribute in HostFixture.cs.
        /// </summary>
        private static bool _defined;

        public ApprovalTests(HostFixture host)
        {
            _host = host;
            if (_defined) return;
            _defined = true;
            HostFixture.Employee(300, "Director", null);
            HostFixture.Employee(301, "Lead", 300);
            HostFixture.Employee(302, "Clerk", 301);
            HostFixture.ApprovalDefinition(30, ApprovalProcessTypeEnum.Absence, ApprovalRoleEnum.Supervisor, ApprovalRoleEnum.UpperSupervisor);
        }

        private ILeaveBusinessAdapter Leaves => _host.Resolve<ILeaveBusinessAdapter>();
        private IApprovalActionsAdapter Approvals => _host.Resolve<IApprovalActionsAdapter>();

        /// <summary>
        /// The leave starts day days after Monday and work resumes the next day; Insert returns the
        /// new leave's id.
        /// </summary>
        private int Request(int day, int typeId)
        {
            return Leaves.Insert(new LeaveApiDTO { EmployeeId = 302, AbsenceTypeId = typeId, BeginDate = Monday.AddDays(day), BackToWorkDate = Monday.AddDays(day + 1) });
        }

        private Dorlevel.HR.DTO.Approval.ApprovalInsMasterDTO Master(int leaveId)
        {
            // Builds the business object directly instead of resolving it from the container, and
            // reads the approval master for the leave.
            return new Dorlevel.HR.Business.Approval.ApprovalInsBusiness().GetApprovalIns((int)ApprovalProcessTypeEnum.Absence, leaveId);
        }

        /// <summary>
        /// Filters an in-progress list down to the steps waiting on the given approver.
        /// </summary>
        private FilterDTO Of(int approverId) => new FilterDTO { Criteria = new NCriteria("EmployeeId", NCrType.Equal, approverId) };

        [Fact]
        public void A_request_goes_through_its_approvers_steps_and_ends_approved_or_rejected()
        {
            var type = LeaveTests.AbsenceType(_host, "A1");
            var leave = Request(0, type);

            var first = Approvals.GetInProgresses(Of(301)).Items.Single(i => i.ProcessObjectId == leave);
            // "Clerk Test" is Name plus Surname, since HostFixture.Employee always sets the
            // surname to "Test".
            Assert.Equal(new object[] { 302, "ABS_REQ", "Clerk Test" }, new object[] { first.ProcessEmployeeId, first.ProcessTypeCode, first.ProcessEmpNameSurname });
            Assert.False(string.IsNullOrEmpty(first.Image));
            Assert.Single(_host.Resolve<IAbsenceApprovalActionsAdapter>().GetInProgress(301, DateTime.Now).Where(i => i.ProcessObjectId == leave));
            // Passing yesterday's date lists nothing, so the date argument bounds which waiting
            // steps are returned.
            Assert.Empty(_host.Resolve<IAbsenceApprovalActionsAdapter>().GetInProgress(301, DateTime.Now.AddDays(-1)));
            Assert.True(Approvals.HasApprovalProcess(302, (int)ApprovalProcessTypeEnum.Absence));
            Assert.True(Approvals.IsStepExists(first.AppInsStepId));

            var approvals = _host.Controller<ApprovalController>("employees/301/approvals");
            var listed = Assert.IsType<OkNegotiatedContentResult<PagedResult<ApprovalInsListDTO>>>(approvals.Get(301)).Content;
            Assert.Contains(listed.Items, i => i.AppInsStepId == first.AppInsStepId);
            // Answering the first step removes it from Lead's list, but the leave stays Requested
            // because the Director's step is still open.
            Assert.IsType<OkResult>(_host.Controller<ApprovalController>("employees/301/approvals").Approve(301, first.AppInsStepId));
            Assert.Empty(Approvals.GetInProgresses(Of(301)).Items.Where(i => i.ProcessObjectId == leave));
            Assert.Equal(LeaveStateEnum.Requested, State(leave));

            var second = Approvals.GetInProgressesByProcessType(Of(300), (int)ApprovalProcessTypeEnum.Absence).Items.Single(i => i.ProcessObjectId == leave);
            // The Director answers through the absence adapter with the step detail; being the
            // last step, this approves both the leave and its master.
            _host.Resolve<IAbsenceApprovalActionsAdapter>().Approve(Approvals.GetApprovalInsDetail(second.AppInsStepId));
            Assert.Equal(LeaveStateEnum.Approved, State(leave));
            Assert.Equal(ApprovalStatusEnum.Approved, Master(leave).Status);

            var graph = Approvals.GetB2EApprovalGraph(ApprovalProcessTypeEnum.Absence, leave);
            // The graph lists the approvers in step order, and neither was a substitute.
            Assert.Equal(new[] { "Lead Test", "Director Test" }, graph.Steps.Select(s => s.ApproverNameSurname));
            Assert.All(graph.Steps, s => Assert.False(s.IsSubstitute));

            var rejected = Request(7, type);
            var step = Approvals.GetInProgresses(Of(301)).Items.Single(i => i.ProcessObjectId == rejected);
            // Rejecting at the first step ends the whole request as Rejected; approving that same
            // step afterwards throws HrValidationException.
            Approvals.ProcessObject(Approvals.GetApprovalProcessObject(step.AppInsStepId), ApprovalStatusEnum.Rejected);
            Assert.Equal(LeaveStateEnum.Rejected, State(rejected));
            Assert.Throws<Dorlevel.HR.Lib.Exception.HrValidationException>(() => Approvals.Approve(step.AppInsStepId));
        }

        [Fact]
        public void An_absence_approval_answers_only_the_step_of_its_route()
        {
            var type = LeaveTests.AbsenceType(_host, "A4");
            var leave = Request(28, type);
            var other = Request(35, type);
            var step = Approvals.GetInProgresses(Of(301)).Items.Single(i => i.ProcessObjectId == leave).AppInsStepId;
            var otherStep = Approvals.GetInProgresses(Of(301)).Items.Single(i => i.ProcessObjectId == other).AppInsStepId;
            var controller = _host.Controller<AbsenceApprovalActionsController>("approvals/absences/in_progresses/" + step + "/approve");

            // The body carries the detail of a different step than the route's step, so the call
            // is refused. The other request stays in Lead's list, as the last assertion shows.
            Assert.IsType<BadRequestResult>(controller.PutApprove(step, Approvals.GetApprovalInsDetail(otherStep)));
            var detail = Assert.IsType<OkNegotiatedContentResult<ApprovalInsDetailDTO>>(controller.Get(step)).Content;
            Assert.IsType<OkResult>(controller.PutApprove(step, detail));
            Assert.Empty(Approvals.GetInProgresses(Of(301)).Items.Where(i => i.ProcessObjectId == leave));
            Assert.Single(Approvals.GetInProgresses(Of(301)).Items.Where(i => i.ProcessObjectId == other));
        }

        [Fact]
        public void Bulk_answers_mix_leave_requests_and_approval_steps()
        {
            var type = LeaveTests.AbsenceType(_host, "A2");
            var byStep = Request(14, type);
            var byLeave = Request(15, type);
            var step = Approvals.GetInProgresses(Of(301)).Items.Single(i => i.ProcessObjectId == byStep);

            // Entries are comma-separated "kind_id" pairs. "1_" plus a step id answers that step
            // only, so byStep moves on to the Director. "0_" plus a leave id approves that leave
            // outright.
            Approvals.MultipleOperation("1_" + step.AppInsStepId + ",0_" + byLeave, 1, 1);

            Assert.Equal(LeaveStateEnum.Requested, State(byStep));
            Assert.Single(Approvals.GetInProgresses(Of(300)).Items.Where(i => i.ProcessObjectId == byStep));
            Assert.Equal(LeaveStateEnum.Approved, State(byLeave));

            // A cancellation waits for the supervisor outside the approval engine: a "0_id" row of the supervisor's list.
            Leaves.CancelAbsenteeRequest(Leaves.GetById(byLeave), false, true);
            // The cancellation shows up in the process type 100 list with master id 0 and the
            // leave id in the step field. Joining them gives "0_<leaveId>", the same form of entry
            // as a direct answer.
            var waiting = Approvals.GetInProgressesByProcessType(Of(301), 100).Items.Single();
            Assert.Equal(new object[] { 0, byLeave, "CancelAbsentee" }, new object[] { waiting.AppInsMasterId, waiting.AppInsStepId, waiting.Description });
            Approvals.MultipleOperation(waiting.AppInsMasterId + "_" + waiting.AppInsStepId, 1, 100);
            Assert.Equal(LeaveStateEnum.CancelledApproved, State(byLeave));
            Assert.Empty(Approvals.GetInProgressesByProcessType(Of(301), 100).Items);
            // An entry with no underscore and nothing to pair with makes the call throw
            // IndexOutOfRangeException.
            Assert.Throws<IndexOutOfRangeException>(() => Approvals.MultipleOperation("15", 2, 1));
        }

        [Fact]
        public void Mail_links_answer_a_step_or_a_request_once()
        {
            var type = LeaveTests.AbsenceType(_host, "A3");
            var leave = Request(21, type);
            var step = Approvals.GetInProgresses(Of(301)).Items.Single(i => i.ProcessObjectId == leave);
            var dashboard = _host.Controller<B2EDashboardController>("b2edashboard");

            // The mail key is the step id passed through Encryption.GetAes.
            var key = Encryption.GetAes(step.AppInsStepId.ToString(), true);
            Assert.Equal(0, Answer(dashboard.GetMailOperationsWithApprovalProcess(key, 0)));
            // With answer 0, the first use returns 0 and moves the request to the Director. A
            // second use of the same key returns 3 and adds no further step, as the next assertion
            // shows.
            Assert.Equal(3, Answer(dashboard.GetMailOperationsWithApprovalProcess(key, 0)));
            Assert.Single(Approvals.GetInProgresses(Of(300)).Items.Where(i => i.ProcessObjectId == leave));

            HostFixture.Employee(310, "Solo", 301);
            // Employee 310 also reports to Lead. The request's own id, not a step id, becomes the
            // key for the link without a process.
            var direct = Leaves.Insert(new LeaveApiDTO { EmployeeId = 310, AbsenceTypeId = type, BeginDate = Monday.AddDays(28), BackToWorkDate = Monday.AddDays(29) });
            var directKey = Encryption.GetAes(direct.ToString(), true);
            // Answer 1 rejects the request; trying the same key again returns 3, and a key for id
            // 987654, which matches no request, returns 2.
            Assert.Equal(1, Answer(dashboard.GetMailOperationsWithoutApprovalProcess(directKey, 1)));
            Assert.Equal(LeaveStateEnum.Rejected, State(direct, 310));
            Assert.Equal(3, Answer(dashboard.GetMailOperationsWithoutApprovalProcess(directKey, 0)));
            Assert.Equal(2, Answer(dashboard.GetMailOperationsWithoutApprovalProcess(Encryption.GetAes("987654", true), 0)));
            var mail = HRSession.Run(s => s.QueryOver<AbsenteeMailEntity>().Where(m => m.AbsenteeId == direct).List().Single());
            Assert.Equal(301, mail.ToEmployeeId);
            // Day 28 from 2031-03-03 is 2031-03-31, so the one mail sent to supervisor 301 names
            // the leave's begin date.
            Assert.Contains("2031-03-31", mail.Body);
        }

        private static int Answer(System.Web.Http.IHttpActionResult result) => Assert.IsType<OkNegotiatedContentResult<int>>(result).Content;

        private LeaveStateEnum State(int leaveId, int employeeId = 302)
        {
            // Finds the leave by its EmployeeAbsenteeId within the employee's own leave list;
            // Single fails if the filter does not match exactly one row.
            return Leaves.GetLeaveList(employeeId, 0, new FilterDTO { Criteria = new NCriteria("EmployeeAbsenteeId", NCrType.Equal, leaveId) }, null).Items.Single().State;
        }
    }
}
