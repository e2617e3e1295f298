/*
 * Drives leave requests and plans end to end through the leave adapter from the shared host and,
 * for some steps, through the leaves controller, so API routes and business calls act on the same
 * store. Each test creates its own employees with distinct ids and its own absence types, so tests
 * sharing the fixture do not see each other's leaves. Leaves move through requested, approved,
 * used, cancelled and rejected states. Each test reads the state back after every step, so the
 * calls in a test follow the workflow order the adapter enforces.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Web.Http.Results;
using Dorlevel.Framework.Core.DataAccess.Criteria;
using Dorlevel.HR.Business.Adapters.Absence;
using Dorlevel.HR.DTO.Absentee;
using Dorlevel.HR.DTO.Api.Leave;
using Dorlevel.HR.DTO.General;
using Dorlevel.HR.Lib.Exception;
using HR.Rest.Core.Models.Common;
using HR.Rest.WebApi.Controllers.v1.Absence;
using ObreVio.Objects.Domain.Absentee;
using ObreVio.Objects.Enums;
using Xunit;

namespace HRLeave.Tests
{
    /// <summary>Leave requests and plans through the API's leave controller and adapter.</summary>
    public class LeaveTests : IClassFixture<HostFixture>
    {
        // A Monday.
        private static readonly DateTime Monday = new DateTime(2030, 3, 4);
        private readonly HostFixture _host;

        public LeaveTests(HostFixture host)
        {
            _host = host;
        }

        /// <summary>
        /// An expression-bodied property, so Resolve runs again on every use instead of caching one
        /// adapter for the whole test.
        /// </summary>
        private ILeaveBusinessAdapter Adapter => _host.Resolve<ILeaveBusinessAdapter>();

        /// <summary>
        /// Creates an absence type through the absence-type controller's POST and returns the id
        /// the store gave it. The name is always the code plus " leave", which the scheduler tests
        /// read back. The defaults give a daily type with no Saturday counting, no reason code and
        /// no usage limit, and each test overrides only what it checks.
        /// </summary>
        internal static int AbsenceType(HostFixture host, string code, DailyOrHourlyEnum kind = DailyOrHourlyEnum.Daily, YesNoEnum saturday = YesNoEnum.No,
            YesNoEnum reasonRequired = YesNoEnum.No, ExistOrNotExistEnum maxUsage = ExistOrNotExistEnum.Absent, MaxUsageControlRuleEnum rule = MaxUsageControlRuleEnum.AlertAndStopProcess)
        {
            var type = new AbsenceTypeDTO { Code = code, Name = code + " leave", DailyOrHourly = kind, AbsenteeRecordForSaturday = saturday, ReasonCodeRequired = reasonRequired, MaxUsageControl = maxUsage, MaxUsageControlRule = rule };
            // IsType both asserts the POST answered Created and casts the result to reach the new
            // type's id, so any other result fails the calling test at this point.
            var created = Assert.IsType<CreatedNegotiatedContentResult<AbsenceTypeDTO>>(host.Controller<AbsenceTypeController>("absence_types").Post(type));
            return created.Content.AbsenceTypeId;
        }

        /// <summary>
        /// Builds a request with only the four fields validation needs. BackToWorkDate is the first
        /// day back, not the last day away, as the duration checks show.
        /// </summary>
        private static LeaveApiDTO Request(int employeeId, int typeId, DateTime begin, DateTime back)
        {
            return new LeaveApiDTO { EmployeeId = employeeId, AbsenceTypeId = typeId, BeginDate = begin, BackToWorkDate = back };
        }

        [Fact]
        public void A_request_is_validated_measured_created_accepted_by_the_supervisor_and_shows_in_the_scheduler_and_summaries()
        {
            HostFixture.Employee(100, "Manager", null);
            HostFixture.Employee(101, "Worker", 100);
            // With the usage limit on, a request is checked against earned days; the validation
            // test shows the same kind of type refused with nothing earned. The 14 days earned a
            // year earlier are what let this request through.
            var annual = AbsenceType(_host, "ANN", maxUsage: ExistOrNotExistEnum.Exist);
            _host.Resolve<IEarnedLeaveBusinessAdapter>().Insert(new EarnedLeaveDTO { EmployeeId = 101, AbsenceTypeId = annual, EarnedDate = Monday.AddYears(-1), EarnedDays = 14 });
            var leave = Request(101, annual, Monday, Monday.AddDays(7));

            // An empty string means validation found nothing to report.
            Assert.Equal("", Adapter.ValidateAbsence(leave));
            // Monday to the next Monday with working days only: Monday to Friday gives 5, the
            // weekend is skipped and the back-to-work Monday is not counted.
            Assert.Equal(5, Adapter.GetDuration(annual, Monday, Monday.AddDays(7), 101, true));
            Assert.Equal(HttpStatusCode.Created, Assert.IsType<StatusCodeResult>(_host.Controller<LeavesController>("leaves").Post(leave)).StatusCode);

            // Page 0, an empty filter and a null state list the employee's leaves in every state,
            // and this one is the only leave.
            var mine = Adapter.GetLeaveList(101, 0, new FilterDTO(), null).Items.Single();
            Assert.Equal(LeaveStateEnum.Requested, mine.State);
            Assert.Equal(5, Adapter.GetById(mine.EmployeeAbsenteeId).RequestedDays);
            // Level 1 is the manager's direct reports; the row for a requested leave offers the
            // approve action among its grid actions.
            var team = Adapter.GetTeamLeaveListWithoutOrgManLicense(100, new FilterDTO(), 1).Items.Single();
            Assert.Contains((int)LeaveGridActionEnum.APPROVE, team.GridActions.Keys);

            _host.Controller<LeavesController>("leaves").AcceptAsSupervisor(mine.EmployeeAbsenteeId);
            Assert.Equal(LeaveStateEnum.Approved, Adapter.GetLeaveList(101, 0, new FilterDTO(), "Approved").Items.Single().State);
            // After approval nothing is used yet: the summary shows the 14 earned days and counts
            // the 5 approved days as asked but not used.
            var summary = Adapter.GetLeaveSummary(101);
            Assert.Equal(14m, summary.EarnedDays);
            Assert.Equal(5m, summary.AskedButNotUsedDays);

            // The bar keeps the Requested entry type after approval and spans the begin and
            // back-to-work dates as given.
            var bar = Adapter.GetSchedulerDataWithoutOrganizationManLicense(100).Single();
            Assert.Equal(new object[] { 101, (int)AbsenteeEntryTypeEnum.Requested, Monday, Monday.AddDays(7) }, new object[] { bar.EmployeeId, bar.InternalAbsenteeEntryType, bar.Start, bar.End });

            // Recording the leave as used moves the 5 days from asked-but-not-used to used,
            // leaving 14 - 5 = 9 remaining.
            _host.Controller<LeavesController>("leaves").SaveAbsenteeAsUsedBySupervisor(mine.EmployeeAbsenteeId);
            summary = Adapter.GetLeaveSummary(101);
            Assert.Equal(new[] { 5m, 9m, 0m }, new[] { summary.UsedDays, summary.RemainingDays, summary.AskedButNotUsedDays });
            // The two calls differ only in the last flag; with it false the realized bar is not
            // returned at all.
            Assert.Equal((int)AbsenteeEntryTypeEnum.Realized, Adapter.GetSchedulerDataByType(null, 100, null, null, false, "0", true, true, true).Single().InternalAbsenteeEntryType);
            Assert.Empty(Adapter.GetSchedulerDataByType(null, 100, null, null, false, "0", true, true, false));
            // The earned-leave list, the team remaining-leave list and the used-leave query over
            // one day on each side of the start all agree with 5 used and 9 remaining.
            Assert.Equal(9, Adapter.GetEarnedLeaveSummaryList(101).Single().RemainingAbsence);
            Assert.Equal(5, Adapter.GetMyTeamRemainingLeaves(100, false).B2ECalculatedAbsentees.Single().UsedDays);
            Assert.Single(Adapter.GetUsedLeaves(101, annual, Monday.AddDays(-1), Monday.AddDays(1)));
        }

        [Fact]
        public void The_signed_in_employees_routes_list_their_leaves_team_summary_and_scheduler()
        {
            // The signed-in routes take the employee from the session, so the posted request
            // carries no EmployeeId. The scheduler check at the end shows that employee to be 900.
            var type = AbsenceType(_host, "R1");
            var own = _host.SignedIn<LeavesController>("leaves");
            Assert.Equal(HttpStatusCode.Created, Assert.IsType<StatusCodeResult>(own.Post(new LeaveApiDTO { AbsenceTypeId = type, BeginDate = Monday.AddDays(35), BackToWorkDate = Monday.AddDays(36) })).StatusCode);
            // 901 reports to the signed-in employee 900, so its request appears in that employee's
            // team list and scheduler but not in "mine".
            HostFixture.Employee(901, "Reporter", 900);
            Adapter.Insert(Request(901, type, Monday.AddDays(42), Monday.AddDays(44)));

            // The null page and state return every own leave, which is only the request posted
            // above.
            var mine = Assert.IsType<OkNegotiatedContentResult<PagedResult<LeaveDetailDTO>>>(_host.SignedIn<LeavesController>("leaves/mine").Get((int?)null, (string)null)).Content;
            Assert.Equal(Monday.AddDays(35), mine.Items.Single().AbsenteeBeginDate);
            var team = Assert.IsType<OkNegotiatedContentResult<PagedResult<LeaveSubEmployeeDTO>>>(_host.SignedIn<LeavesController>("leaves/my_team/2/1").GetMyTeamByLeaveStateAndLevel((int)LeaveStateEnum.Requested, 1)).Content;
            Assert.Equal(901, team.Items.Single().EmployeeId);
            Assert.IsType<OkNegotiatedContentResult<LeaveSummaryDTO>>(_host.SignedIn<LeavesController>("leaves/summary").GetSummary());
            var bars = Assert.IsType<OkNegotiatedContentResult<IList<LeavePlanSchedulerDTO>>>(_host.SignedIn<LeavesController>("leaves/myteam_scheduler_data").GetSchedulerData(null, false, true, true, true)).Content;
            // The scheduler returns the signed-in employee's bar and the report's bar, in that
            // order.
            Assert.Equal(new[] { 900, 901 }, bars.Select(b => b.EmployeeId));
        }

        [Fact]
        public void Durations_count_working_days_by_the_type_and_hours_on_one_day()
        {
            var plain = AbsenceType(_host, "D1");
            var withSaturday = AbsenceType(_host, "D2", saturday: YesNoEnum.Yes);
            // DailyHourly allows a range within one day to be measured in hours.
            var hourly = AbsenceType(_host, "D3", DailyOrHourlyEnum.DailyHourly);

            // Over the same Monday-to-Monday range, a plain type gives 5 working days and counting
            // Saturday gives 6. With working days off (false or null) all 7 calendar days count.
            Assert.Equal(5, Adapter.GetDuration(plain, Monday, Monday.AddDays(7), 1, true));
            Assert.Equal(6, Adapter.GetDuration(withSaturday, Monday, Monday.AddDays(7), 1, true));
            Assert.Equal(7, Adapter.GetDuration(plain, Monday, Monday.AddDays(7), 1, false));
            Assert.Equal(7, Adapter.GetDuration(plain, Monday, Monday.AddDays(7), 1, null));
            // Nine o'clock to half past eleven on one day gives 2.5 hours.
            Assert.Equal(2.5, Adapter.GetDuration(hourly, Monday.AddHours(9), Monday.AddHours(11.5), 1, true));
            // Five working days from Wednesday: Wed-Fri, Mon, Tue; work starts again on Wednesday.
            Assert.Equal("2030-03-13T00:00:00", Adapter.GetBacktoWorkDate(plain, Monday.AddDays(2), Monday.AddDays(2), 5, 1, true));
            // For an hourly type the amount is in hours, so 4 hours from nine o'clock ends at one
            // o'clock the same day.
            Assert.Equal("2030-03-04T13:00:00", Adapter.GetBacktoWorkDate(hourly, Monday.AddHours(9), Monday.AddHours(9), 4, 1, true));
        }

        [Fact]
        public void Validation_refuses_overlaps_missing_reasons_reversed_dates_and_too_many_days()
        {
            HostFixture.Employee(200, "Rules", null);
            var plain = AbsenceType(_host, "V1");
            var reasoned = AbsenceType(_host, "V2", reasonRequired: YesNoEnum.Yes);
            var stop = AbsenceType(_host, "V3", maxUsage: ExistOrNotExistEnum.Exist);
            var alert = AbsenceType(_host, "V4", maxUsage: ExistOrNotExistEnum.Exist, rule: MaxUsageControlRuleEnum.AlertAndContinueProcess);
            // Takes Monday and Tuesday; the back-to-work Wednesday stays free for the later
            // checks.
            Adapter.Insert(Request(200, plain, Monday, Monday.AddDays(2)));

            // Tuesday to Thursday overlaps it: ValidateAbsence returns a message, and Insert
            // throws instead of returning one.
            Assert.NotEqual("", Adapter.ValidateAbsence(Request(200, plain, Monday.AddDays(1), Monday.AddDays(3))));
            Assert.Throws<HrValidationException>(() => Adapter.Insert(Request(200, plain, Monday.AddDays(1), Monday.AddDays(3))));
            // Refused because the type requires a reason code and the request has none.
            Assert.NotEqual("", Adapter.ValidateAbsence(Request(200, reasoned, Monday.AddDays(7), Monday.AddDays(8))));
            // Refused because the back-to-work date comes before the begin date.
            Assert.NotEqual("", Adapter.ValidateAbsence(Request(200, plain, Monday.AddDays(8), Monday.AddDays(7))));
            // Refused because employee 999 was never created.
            Assert.NotEqual("", Adapter.ValidateAbsence(Request(999, plain, Monday.AddDays(7), Monday.AddDays(8))));
            // Starting on the first leave's back-to-work day does not overlap, which confirms that
            // back date is exclusive.
            Assert.Equal("", Adapter.ValidateAbsence(Request(200, plain, Monday.AddDays(2), Monday.AddDays(3))));

            // With no earned days the usage limit applies. The stop rule makes Insert throw, while
            // the continue rule gives a validation message but still lets Insert save and return a
            // positive id.
            Assert.Throws<HrValidationException>(() => Adapter.Insert(Request(200, stop, Monday.AddDays(14), Monday.AddDays(15))));
            Assert.NotEqual("", Adapter.ValidateAbsence(Request(200, alert, Monday.AddDays(14), Monday.AddDays(15))));
            Assert.True(Adapter.Insert(Request(200, alert, Monday.AddDays(14), Monday.AddDays(15))) > 0);

            // Duration types as the adapter sets them: same-day hours, same-day minutes, else days.
            var hours = Request(200, plain, Monday.AddDays(21).AddHours(9), Monday.AddDays(21).AddHours(12));
            hours.RequestedHours = 3;
            // ValidateAbsence writes RequestedDurationType onto the object it is given, so its
            // return value is ignored and the three requests are read afterwards.
            Adapter.ValidateAbsence(hours);
            var minutes = Request(200, plain, Monday.AddDays(21), Monday.AddDays(21));
            minutes.RequestedHours = 0;
            minutes.RequestedMinute = 30;
            Adapter.ValidateAbsence(minutes);
            var day = Request(200, plain, Monday.AddDays(21), Monday.AddDays(21));
            day.RequestedHours = 0;
            Adapter.ValidateAbsence(day);
            Assert.Equal(new[] { "LangAbsence.FullHour", "LangAbsence.PartialHour", "LangAbsence.Day" }, new[] { hours.RequestedDurationType, minutes.RequestedDurationType, day.RequestedDurationType });
        }

        [Fact]
        public void Requests_move_through_their_states_and_refuse_steps_their_state_does_not_allow()
        {
            HostFixture.Employee(250, "Boss", null);
            HostFixture.Employee(251, "Staff", 250);
            var type = AbsenceType(_host, "S1");
            // Reads one leave's state by filtering the employee's list on its id, so Single fails
            // if the leave is gone or duplicated.
            Func<int, LeaveStateEnum> state = id => Adapter.GetLeaveList(251, 0, new FilterDTO { Criteria = new NCriteria("EmployeeAbsenteeId", NCrType.Equal, id) }, null).Items.Single().State;
            // Three one-day requests in a row; each back-to-work day is the next one's begin, so
            // none overlap.
            var a = Adapter.Insert(Request(251, type, Monday, Monday.AddDays(1)));
            var b = Adapter.Insert(Request(251, type, Monday.AddDays(1), Monday.AddDays(2)));
            var c = Adapter.Insert(Request(251, type, Monday.AddDays(2), Monday.AddDays(3)));

            // A request still in the Requested state is cancelled at once, with no approval step.
            Adapter.CancelAbsenteeRequest(Adapter.GetById(a), false, true);
            Assert.Equal(LeaveStateEnum.Canceled, state(a));

            // The bulk path with "ApproveRequest" approves b and c in one call.
            Adapter.MultipleOperation(new[] { Adapter.GetById(b), Adapter.GetById(c) }.ToList(), "ApproveRequest");
            // Cancelling an approved leave does not end it. It waits in CancelledApprovalProcess
            // until the cancellation itself is approved.
            Adapter.CancelAbsenteeRequest(Adapter.GetById(b), false, true);
            Assert.Equal(LeaveStateEnum.CancelledApprovalProcess, state(b));
            Adapter.ApproveCancellation(Adapter.GetById(b));
            Assert.Equal(LeaveStateEnum.CancelledApproved, state(b));
            // Removing the cancellation approval and then the cancellation returns b to Approved;
            // both steps are needed.
            Adapter.RemoveCancellationConfirmation(Adapter.GetById(b));
            Adapter.RemoveCancellation(Adapter.GetById(b));
            Assert.Equal(LeaveStateEnum.Approved, state(b));

            // c goes to Used, then to UsedApproved through the bulk path. CancelUsedApproved ends
            // in CancelledApproved, the same state an approved cancellation reaches.
            Adapter.SaveAbsenteeAsUsed(Adapter.GetById(c));
            Assert.Equal(LeaveStateEnum.Used, state(c));
            Adapter.MultipleOperation(new[] { Adapter.GetById(c) }.ToList(), "ApproveUsed");
            Assert.Equal(LeaveStateEnum.UsedApproved, state(c));
            Adapter.MultipleOperation(new[] { Adapter.GetById(c) }.ToList(), "CancelUsedApproved");
            Assert.Equal(LeaveStateEnum.CancelledApproved, state(c));

            var d = Adapter.Insert(Request(251, type, Monday.AddDays(7), Monday.AddDays(8)));
            // A rejected request cannot be accepted until its rejection is removed.
            Adapter.RejectRequestAsSupervisor(Adapter.GetById(d));
            Assert.Throws<HrValidationException>(() => Adapter.AcceptAsSupervisor(Adapter.GetById(d)));
            Adapter.RemoveRejection(Adapter.GetById(d));
            Adapter.AcceptAsSupervisor(Adapter.GetById(d));
            // Withdrawing the approval sends d back to Requested, and the reason set on the object
            // passed in is stored.
            var withdrawn = Adapter.GetById(d);
            withdrawn.RequestApprovalWithdrawReason = "changed plans";
            Adapter.RemoveConfirmation(withdrawn, false);
            Assert.Equal(LeaveStateEnum.Requested, state(d));
            Assert.Equal("changed plans", Adapter.GetById(d).RequestApprovalWithdrawReason);
            // An operation name the bulk path does not know throws rather than being ignored.
            Assert.Throws<HrValidationException>(() => Adapter.MultipleOperation(new[] { Adapter.GetById(d) }.ToList(), "Nonsense"));

            // Delete returns an empty message when it succeeds, and GetById then gives null.
            Assert.Equal("", Adapter.Delete(d));
            Assert.Null(Adapter.GetById(d));
            // Of the four, only b is still Approved: a and c were cancelled and d deleted, so the
            // manager's Approved list at level 1 has one item.
            Assert.Single(Adapter.GetTeamLeaveListByLeaveStateWithoutOrgManLicense(250, new FilterDTO(), (int)LeaveStateEnum.Approved, 1).Items);
        }

        [Fact]
        public void Team_lists_and_filters_reach_the_levels_below_the_manager()
        {
            HostFixture.Employee(800, "Head", null);
            HostFixture.Employee(801, "Middle", 800);
            HostFixture.Employee(802, "Junior", 801);
            var type = AbsenceType(_host, "M1");
            Adapter.Insert(Request(801, type, Monday, Monday.AddDays(1)));
            Adapter.Insert(Request(802, type, Monday, Monday.AddDays(1)));

            // Level 1 gives direct reports only, and level 2 adds the report's own report. The
            // call without the organisation-manager licence returns only the direct report even at
            // level 2.
            Assert.Equal(new[] { 801 }, Adapter.GetTeamLeaveList(800, new FilterDTO(), 1).Items.Select(i => i.EmployeeId));
            Assert.Equal(new[] { 801, 802 }, Adapter.GetTeamLeaveList(800, new FilterDTO(), 2).Items.Select(i => i.EmployeeId).OrderBy(i => i));
            Assert.Equal(new[] { 801 }, Adapter.GetTeamLeaveListWithoutOrgManLicense(800, new FilterDTO(), 2).Items.Select(i => i.EmployeeId));
            // With level 0 the name filter still finds the junior two levels down; the assertion
            // compares 802 - 800.
            Assert.Equal(2, Adapter.GetTeamLeaveList(800, new FilterDTO { Criteria = new NCriteria("DemandantName", NCrType.Contains, "Junior") }, 0).Items.Single().EmployeeId - 800);
            // MaxLevel is how many levels lie below the employee: two below the head and none
            // below the junior.
            Assert.Equal(2, Adapter.GetMyTeamAbsenteeRequestFilterData(800).MaxLevel);
            Assert.Equal(0, Adapter.GetMyTeamAbsenteesFilterData(802).MaxLevel);
            // Once the junior's department is set, the IT filter returns only that employee's bar,
            // while no filter returns both.
            HostFixture.Update<Dorlevel.HR.DTO.Employee.EmployeeApiDTO>(802, e => e.DepartmentCode = "IT");
            Assert.Equal(new[] { 802 }, Adapter.GetSchedulerDataByType(null, 800, "IT", null, false, "0", true, true, true).Select(b => b.EmployeeId));
            Assert.Equal(2, Adapter.GetSchedulerDataByType(null, 800, null, null, false, "0", true, true, true).Count);
            // The my-team tab is visible only for an employee who has reports.
            Assert.True(Adapter.GetB2EViewData(800).MyTeamTab.Visible);
            Assert.True(Adapter.GetB2EViewData(802).LayoutButtonVisible);
            Assert.False(Adapter.GetB2EViewData(802).MyTeamTab.Visible);
        }

        [Fact]
        public void Plans_are_validated_turned_into_requests_and_back_and_deleted()
        {
            HostFixture.Employee(600, "Planner", null);
            var type = AbsenceType(_host, "P1");
            // Monday to Friday. Here the end date is inclusive, so the plan counts 5 requested
            // days.
            var plan = new AbsenteePlanDTO { EmployeeId = 600, PlanBeginDate = Monday, PlanEndDate = Monday.AddDays(4) };
            Assert.Equal("", Adapter.ValidatePlan(plan));
            Adapter.InsertPlan(plan, true);
            // Wednesday to Saturday overlaps the saved plan, so validation returns a message.
            Assert.NotEqual("", Adapter.ValidatePlan(new AbsenteePlanDTO { EmployeeId = 600, PlanBeginDate = Monday.AddDays(2), PlanEndDate = Monday.AddDays(5) }));
            var planId = Adapter.GetLeaveList(600, 0, new FilterDTO(), "Planned").Items.Single().EmployeeAbsenteeId;
            Assert.Equal(5, Adapter.GetAbsenteePlanById(planId).RequestedDays);

            // The request's back-to-work date is the Monday after the plan's Friday. Once the
            // request exists, the plan no longer shows under Planned.
            Adapter.AddAbsenteeRequestFromAbsenteePlan(Request(600, type, Monday, Monday.AddDays(5)), planId);
            var requestId = Adapter.GetLeaveList(600, 0, new FilterDTO(), null).Items.Single(i => !i.IsPlan).EmployeeAbsenteeId;
            Assert.True(Adapter.IsAbsenteeComesFromAbsenteePlan(requestId));
            Assert.Empty(Adapter.GetLeaveList(600, 0, new FilterDTO(), "Planned").Items);

            // Changing the request back deletes the request, and the plan shows again under its
            // original id.
            _host.Controller<LeavesController>("leaves").ChangeAbsenteeRequestToAbsenteePlan(requestId);
            Assert.Null(Adapter.GetById(requestId));
            Assert.Equal(planId, Adapter.GetLeaveList(600, 0, new FilterDTO(), "Planned").Items.Single().EmployeeAbsenteeId);

            Adapter.DeleteAbsenteePlanById(planId);
            Assert.Null(Adapter.GetAbsenteePlanById(planId));
        }
    }
}
