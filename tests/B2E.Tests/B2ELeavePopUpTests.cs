/*
 * Opens the leave pages' pop-ups as the script helper does. PopUp adds the script header and fails
 * with the UI's log on any non-OK status. The tests then read the markup and, for deletes, use
 * DeleteForm to find the form that doDelete submits and post it. The constructor signs in before
 * each test, and each test registers the API answers it needs. Assertions check rendered texts,
 * button handlers, redirects and the calls recorded in api.Requests; several tests post straight
 * to the JSON actions that the buttons' scripts use.
 */
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using Newtonsoft.Json.Linq;
using Xunit;

namespace B2E.Tests
{
    /// <summary>
    /// The leave pages' pop-ups as their openers ask for them (team delete, plan delete, over-limit warning,
    /// approval graph, a leave to be read, approve usage and make usage before the date), what their buttons
    /// send to the API, the team grid's dates for approve and make usage, and a team member's balance.
    /// </summary>
    public class B2ELeavePopUpTests : B2EUiTests
    {
        /// <summary>
        /// A leave whose realised back-to-work date is one day after its begin date. The inspect
        /// test expects that date with a zero time, and the minute test swaps RealisationDays for
        /// minute fields.
        /// </summary>
        const string Leave = "{\"LeaveId\":71,\"AbsenceTypeName\":\"Annual leave\",\"AbsenceType\":{\"AbsenceTypeId\":1,\"DailyOrHourly\":1}," +
            "\"BeginDate\":\"2026-11-10T00:00:00\",\"BackToWorkDate\":\"2026-11-12T00:00:00\",\"RealisationBeginDate\":\"2026-11-10T00:00:00\",\"RealisationBackToWorkDate\":\"2026-11-11T00:00:00\",\"RealisationDays\":1}";

        public B2ELeavePopUpTests()
        {
            // A constructor cannot await, so sign-in is waited for synchronously.
            SignIn().GetAwaiter().GetResult();
        }

        /// <summary>The pop-up's page as HRPopup's $.get asks for it.</summary>
        async Task<string> PopUp(string path)
        {
            var request = new HttpRequestMessage(HttpMethod.Get, path);
            request.Headers.Add("X-Requested-With", "XMLHttpRequest");
            var answer = await ui.Client.SendAsync(request);
            // The failure message joins the numeric status and ui.Log, so a failing page shows the
            // server's log.
            Assert.True(answer.StatusCode == HttpStatusCode.OK, (int)answer.StatusCode + " " + ui.Log);
            return await answer.Content.ReadAsStringAsync();
        }

        /// <summary>The action and hidden fields of the form that the pop-up's doDelete submits.</summary>
        static (string Action, Dictionary<string, string> Fields) DeleteForm(string html)
        {
            // The delete button's script names the form it submits, and the id is taken from
            // doDelete exactly as rendered. Any change in that script's spacing leaves the id
            // empty, and the form match below then fails.
            var id = Regex.Match(html, @"function doDelete\(\) \{ \$\(""#([\w-]+)""\)\.submit\(\); \}").Groups[1].Value;
            // Singleline lets .*? span the form's lines; the lazy match stops at the first
            // </form>.
            var form = Regex.Match(html, "<form id=\"" + id + "\" method=\"post\" action=\"([^\"]+)\">(.*?)</form>", RegexOptions.Singleline);
            Assert.True(form.Success, html);
            // Pairs each name attribute with the value attribute that directly follows it, which
            // covers the form's hidden inputs.
            return (form.Groups[1].Value, Regex.Matches(form.Groups[2].Value, "name=\"(\\w+)\" value=\"([^\"]*)\"").Cast<Match>().ToDictionary(m => m.Groups[1].Value, m => m.Groups[2].Value));
        }

        [Fact]
        public async Task TeamDelete_DeleteDeletesThisLeaveAndComesBackOnMyTeam()
        {
            api.On("DELETE /api/v1/leaves/31", _ => (200, ""));

            // tabIndex=1 must come back in the redirect as selectedTabIndex=1.
            var html = await PopUp("/Leave/DeleteLeave?absenteeId=31&tabIndex=1");
            var (action, fields) = DeleteForm(html);
            var answer = await ui.PostForm(action, fields);

            foreach (var text in new[] { "YouAreAboutToDeleteAbsenceWithApproval", "AreYouSureToDeleteAbsenceWithApproval", "YouCantUndoThisProcess" }) Assert.Contains(text, html);
            Assert.Contains("onclick=\"closeWindow()\">Cancel</button>", html);
            // The answer is a redirect to the list with the team tab selected.
            Assert.Equal(HttpStatusCode.Redirect, answer.StatusCode);
            Assert.Equal("/Leave/List?selectedTabIndex=1", answer.Headers.Location.ToString());
            Assert.Contains(api.Requests, r => r.Method == "DELETE" && r.PathAndQuery == "/api/v1/leaves/31");
        }

        [Fact]
        public async Task PlanDelete_DeleteDeletesThePlan()
        {
            api.On("DELETE /api/v1/leaves/absentee_plans/72", _ => (200, ""));

            var html = await PopUp("/Leave/DeletePlan?id=72");
            var (action, fields) = DeleteForm(html);
            await ui.PostForm(action, fields);

            foreach (var text in new[] { "YouAreAboutToDeleteAbsenteePlan", "AreYouSureYouWantToDeleteAbsenteePlan", "YouCantUndoThisProcess" }) Assert.Contains(text, html);
            // The plan's form posts to the async action, which issues the DELETE.
            Assert.Equal("/Leave/DeletePlanAsync", action);
            Assert.Contains(api.Requests, r => r.Method == "DELETE" && r.PathAndQuery == "/api/v1/leaves/absentee_plans/72");
        }

        [Fact]
        public async Task OverLimitWarning_ContinueRunsTheLeaveFormsDoAfterMaxControlAndAbortCloses()
        {
            // The leave form is fetched too, because the warning's Continue calls a function that
            // the form defines.
            var form = await PopUp("/Leave/Add");
            var html = await PopUp("/Leave/MaxControlWarning?tabIndex=0");

            Assert.Contains("HRPopup.Show(\"MaxControlWarning\", '/Leave/MaxControlWarning'", form);
            Assert.Contains("function doAfterMaxControl()", form);
            Assert.Contains("YouAreAboutToMakeAbsenceRequestOverLimit", html);
            Assert.Contains("AreYouSureToContinueAbsenceRequestWithExceedingLimit", html);
            // Continue runs the form's doAfterMaxControl first and only then closes the window.
            Assert.Contains("onclick=\"doAfterMaxControl(); closeWindow();\">Continue</button>", html);
            Assert.Contains("onclick=\"closeWindow()\">Abort</button>", html);
        }

        [Fact]
        public async Task ApprovalGraph_ShowsEachStepOnItsOwnLine()
        {
            // The path carries employee 42, while the last assertion shows that the query keeps
            // the opener's process type and object id.
            api.On("GET /api/v1/employees/42/approvals/b2e_graph", "{\"Steps\":[{\"OrderNo\":1,\"ApproverNameSurname\":\"Murat Demir\",\"ApproverRoleDisplay\":\"Manager\",\"StepStatusDisplay\":\"Approved\"}," +
                "{\"OrderNo\":2,\"ApproverNameSurname\":\"Selin Ak\",\"ApproverRoleDisplay\":\"HR\",\"StepStatusDisplay\":\"Waiting\"}]}");

            var html = await PopUp("/Home/ApprovalGraph?approvalProcessType=ABS_REQ&processObjectId=71");

            // Each step renders in its own paragraph as order, name, role in parentheses, a dash
            // and the status.
            Assert.Contains("<p>1. Murat Demir (Manager) - Approved</p>", html);
            Assert.Contains("<p>2. Selin Ak (HR) - Waiting</p>", html);
            Assert.Contains("onclick=\"closeWindow()\">Close</button>", html);
            Assert.Contains(api.Requests, r => r.PathAndQuery == "/api/v1/employees/42/approvals/b2e_graph?approvalProcessType=ABS_REQ&processObjectId=71");
        }

        /// <summary>My leaves' inspect link on a rejected, used-approved and cancelled-approved leave, and My team's Show.</summary>
        [Fact]
        public async Task InspectLeave_EachStateWithoutAFormShowsTheLeaveToBeRead()
        {
            api.On("GET /api/v1/leaves/71", Leave);

            // Each of these states and openers must render the read-only view.
            foreach (var path in new[] { "/Leave/Edit?leaveId=71&state=3", "/Leave/Edit?leaveId=71&state=6", "/Leave/Edit?leaveId=71&state=9", "/Leave/Edit?leaveId=71&state=10", "/Leave/EditMyTeam?leaveId=71&state=11&actionText=View" })
            {
                var html = await PopUp(path);
                Assert.Contains("<dd class=\"col-sm-7\">Annual leave</dd>", html);
                // The shown date is RealisationBackToWorkDate with its time, not the requested
                // BackToWorkDate.
                Assert.Contains("<dd class=\"col-sm-7\">11.11.2026 00:00:00</dd>", html);
                Assert.Contains("onclick=\"closeWindow()\">Abort</button>", html);
                // There is no form at all, so nothing on the page can post.
                Assert.DoesNotContain("<form", html);
            }
        }

        [Fact]
        public async Task LeaveGrids_ApproveMakeUsageAndTheLeaveFormLinkGetTheLeavesDates()
        {
            api.On("GET /api/v1/leaves/myteam_absentees_filter_data", "{\"EmployeeId\":42,\"MaxLevel\":1,\"Level\":1}");

            var html = await PopUp("/Leave/MyTeam");

            // The patterns escape kendo's template markers and allow spaces before the closing #.
            // Approve and MakeUsage get the back-to-work date as month.day.year, whereas
            // showDetails gets day.month.year.
            Assert.Matches(@"onclick='Approve\(#= AbsenteeId #, #= State #, \\""#=kendo\.toString\(BackToWorkDate,'MM\.dd\.yyyy'\)\s*#\\"" \)'", html);
            Assert.Matches(@"onclick='MakeUsage\(#= AbsenteeId #, #= State #, \\""#=kendo\.toString\(BackToWorkDate,'MM\.dd\.yyyy'\)\s*#\\"" \)'", html);
            Assert.Contains(@"showDetails(#= AbsenteeId #, \""#=kendo.toString(AbsenteeBeginDate,'dd.MM.yyyy')#-#=kendo.toString(BackToWorkDate,'dd.MM.yyyy')# (#=kendo.toString(DurationInfo)#)\"")", html);
            // My leaves' grid passes EmployeeAbsenteeId where the team grid passes AbsenteeId.
            Assert.Contains(@"showDetails(#= EmployeeAbsenteeId #, \""#=kendo.toString(AbsenteeBeginDate,'dd.MM.yyyy')#-#=kendo.toString(BackToWorkDate,'dd.MM.yyyy')# (#=kendo.toString(DurationInfo)#)\"")", await PopUp("/Leave/Mine"));
        }

        [Theory]
        [InlineData("ApproveUsed", "YouAreAboutToApproveUsage", "ApproveUsedAjaxAsync", "", "set_realisation_confirmation/32")]
        [InlineData("MakeUsage", "YouAreAboutToMakeUsage", "MakeUsageAjaxAsync", "", "set_absentee_used/32")]
        [InlineData("CancelUsedApproved", "YouAreAboutToCancelUsedApprovedAbsence", "CancelAbsenceAjaxAsync", "true", "cancel_absentee_request_by_leaveId/32/True")]
        public async Task TeamGridConfirmation_ThePopUpAsksAndItsButtonDoesWhatTheDirectPathDoes(string popUp, string title, string action, string usedApproved, string route)
        {
            // Each row's API route; the cancel row adds True as an extra path segment.
            api.On("POST /api/v1/leaves/" + route, _ => (200, ""));

            var html = await PopUp("/Leave/" + popUp + "?absenteeId=32&tabIndex=1");
            // The pop-up's script posts absenteeId and tabIndex, and adds usedApproved only for
            // the cancel row. The test then posts the same fields directly.
            Assert.Contains("$.post('/Leave/" + action + "', { absenteeId: 32, tabIndex: 1" + (usedApproved == "" ? "" : ", usedApproved: " + usedApproved) + " })", html);
            var form = new Dictionary<string, string> { { "absenteeId", "32" }, { "tabIndex", "1" } };
            if (usedApproved != "") form["usedApproved"] = usedApproved;
            var answer = JObject.Parse(await (await ui.PostForm("/Leave/" + action, form)).Content.ReadAsStringAsync());

            Assert.Contains("<h4>" + title + "</h4>", html);
            // After its post, the pop-up reloads the team grid.
            Assert.Contains("$('#myteam-leave-grid').data('kendoGrid').dataSource.read();", html);
            Assert.Contains("onclick=\"closeWindow()\">Abort</button>", html);
            Assert.True((bool)answer["IsSuccessful"], answer.ToString());
            Assert.Contains(api.Requests, r => r.Method == "POST" && r.PathAndQuery == "/api/v1/leaves/" + route);
        }

        /// <summary>A canceled leave's, a used leave's and a team member's requested leave's forms post the stored minutes.</summary>
        [Fact]
        public async Task LeaveForms_MinuteBoxPostsTheStoredMinutes()
        {
            // The leave gets 30 stored minutes, both realised and requested.
            api.On("GET /api/v1/leaves/71", Leave.Replace("\"RealisationDays\":1", "\"RealMinute\":30,\"RequestedMinute\":30"));
            // The edit form also asks whether the leave came from a plan; the answer here is
            // false.
            api.On("GET /api/v1/leaves/is_absentee_comes_from_absentee_plan/71", "false");

            foreach (var (path, name) in new[] { ("/Leave/Edit?leaveId=71&state=7", "RealMinute"), ("/Leave/Edit?leaveId=71&state=5", "RealMinute"), ("/Leave/EditMyTeam?leaveId=71&state=2&actionText=Edit", "RequestedMinute") })
            {
                // Takes the first input with that name. It must show 30 and be enabled, because a
                // browser does not post disabled inputs.
                var box = Regex.Match(await PopUp(path), "<input[^>]* name=\"" + name + "\"[^>]*>").Value;
                Assert.Contains("value=\"30\"", box);
                Assert.DoesNotContain("disabled", box);
            }
        }

        [Fact]
        public async Task TeamMemberPage_ShowsTheMembersBalance()
        {
            // Balances render with two decimals and a comma separator, so 9.5 becomes 9,50 and 14
            // becomes 14,00.
            api.On("GET /api/v1/leaves/summary", "{\"EarnedDays\":14,\"RemainingDays\":9.5,\"UsedDays\":4.5}");

            var html = await PopUp("/Leave/MyTeamMember?employeeId=7");

            Assert.Matches(@"EarnedDays</span>\s*<span class=""leave-value"">14,00</span>", html);
            Assert.Matches(@"RemainingDays</span>\s*<span class=""leave-value"">9,50</span>", html);
            Assert.Matches(@"UsedDays</span>\s*<span class=""leave-value"">4,50</span>", html);
            // The member's id reaches the API as the employeeId query parameter.
            Assert.Contains(api.Requests, r => r.PathAndQuery == "/api/v1/leaves/summary?employeeId=7");
        }

        [Fact]
        public async Task TeamGridReject_RejectsTheSelectedRequestedLeaves()
        {
            // The selected ids stay comma-joined in one path segment, and the Reject action
            // reaches the API as RejectRequest.
            api.On("POST /api/v1/leaves/multiple_operation_by_supervisor/31,32/RejectRequest", _ => (200, ""));

            var answer = JObject.Parse(await (await ui.PostForm("/Leave/SaveAll", new Dictionary<string, string>
                { { "list", "31,32" }, { "action", "Reject" }, { "selectedLeaveState", "2" } })).Content.ReadAsStringAsync());

            Assert.True((bool)answer["IsSuccessful"], answer.ToString());
        }

        [Fact]
        public async Task UpdateLeave_PutsTheChangedLeave()
        {
            api.On("PUT /api/v1/leaves/71", _ => (200, ""));

            var answer = JObject.Parse(await (await ui.PostForm("/Leave/UpdateLeave", new Dictionary<string, string> { { "LeaveId", "71" }, { "AbsenceTypeIdTemp", "1" } })).Content.ReadAsStringAsync());

            Assert.True((bool)answer["IsSuccessful"], answer.ToString());
            // The update is checked not to issue any DELETE alongside its PUT.
            Assert.DoesNotContain(api.Requests, r => r.Method == "DELETE");
        }

        [Fact]
        public async Task WithdrawApproval_TheReasonStaysOneSegmentOfTheApisPath()
        {
            // The slash in the reason is percent-encoded as %2F, and
            // hasApprovalProcessAbsenceRequest true becomes the True segment before it.
            api.On("POST /api/v1/leaves/remove_confirmation_by_leaveId/32/True/Doctor%2Fvisit", _ => (200, ""));

            var answer = JObject.Parse(await (await ui.PostForm("/Leave/EmployeeApproveOrWithdrawAjax", new Dictionary<string, string>
                { { "absenteeId", "32" }, { "hasApprovalProcessAbsenceRequest", "true" }, { "RequestApprovalWithdrawReason", "Doctor/visit" } })).Content.ReadAsStringAsync());

            Assert.True((bool)answer["IsSuccessful"], answer.ToString());
        }
    }
}
