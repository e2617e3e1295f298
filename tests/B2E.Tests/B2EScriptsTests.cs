/*
 * Checks that pages served by the running web UI call helper functions that the served site script
 * defines as window globals, then drives the server actions those pages reach. Each test signs in,
 * registers API answers with api.On, and afterwards reads api.Requests to see the bodies the
 * program forwarded. Some tests also check the JSON or HTML the program answers.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Threading.Tasks;
using Newtonsoft.Json.Linq;
using Xunit;

namespace B2E.Tests
{
    /// <summary>
    /// The jobs whose pages call the global script functions of wwwroot/js/site.js: each page as the
    /// program serves it calls them, the site script served at its address defines them, and the job's
    /// server side that the page then reaches answers through the program.
    /// </summary>
    public class B2EScriptsTests : B2EUiTests
    {
        /// <summary>The page calls each function and the site script defines it.</summary>
        async Task AssertPageCallsWhatTheSiteScriptDefines(string page, params string[] functions)
        {
            // Both fetches go through the signed-in client, so the page is the one a session sees.
            // The script is fetched again on every call rather than kept.
            var html = await (await ui.Client.GetAsync(page)).Content.ReadAsStringAsync();
            var script = await (await ui.Client.GetAsync("/js/site.js")).Content.ReadAsStringAsync();
            foreach (var function in functions)
            {
                // This is a plain substring check: the name followed by "(" may appear anywhere in
                // the HTML, even at the end of a longer identifier, and still pass.
                Assert.Contains(function + "(", html);
                // The definition must be written exactly as "window.name = function". Other
                // spacing or a plain function declaration fails this check.
                Assert.Contains("window." + function + " = function", script);
            }
        }

        [Fact]
        public async Task HourlyLeave_FormsDurationHelpersAreDefinedAndItsHoursReachTheApi()
        {
            // Registered before signing in, so the form post below finds an answer; the test never
            // checks the "78" body it returns.
            api.On("POST /api/v1/leaves/add_request_or_plan", _ => (201, "78"));
            await SignIn();

            await AssertPageCallsWhatTheSiteScriptDefines("/Leave/Add", "roundUp", "getDateDiff");
            // What the form posts for an hourly leave of 10:00-13:30: its hours count, not its days.
            await ui.PostForm("/Leave/AddAbsenteeAll", new Dictionary<string, string> { { "TypeId", "1" }, { "LeaveDTO.AbsenceTypeId", "2" },
                { "LeaveDTO.BeginDate", "11.01.2027 10:00" }, { "LeaveDTO.BackToWorkDate", "11.01.2027 13:30" }, { "LeaveDTO.Duration", "3.5" }, { "LeaveDTO.RequestedHours", "3.5" } });

            // Single fails if the post reached this endpoint zero times or more than once. The
            // form posted Duration 3.5, but the forwarded LeaveDTO carries 0 there and 3.5 only in
            // RequestedHours.
            var leave = JObject.Parse(api.Requests.Single(r => r.PathAndQuery == "/api/v1/leaves/add_request_or_plan").Body)["LeaveDTO"];
            Assert.Equal(3.5, (double)leave["RequestedHours"]);
            Assert.Equal(0, (double)leave["Duration"]);
        }

        [Fact]
        public async Task EducationRequest_FormsHelpersAreDefinedAndTheRequestReachesTheApi()
        {
            api.On("POST /api/v1/education/me/request_education", _ => (201, ""));
            await SignIn();

            await AssertPageCallsWhatTheSiteScriptDefines("/Education/RequestEducation", "isInputValid", "deleteNoDataContentForGridAndShowGrid");
            // The dates are posted as dd.MM.yyyy text, and the action answers JSON holding
            // IsSuccessful.
            var answer = JObject.Parse(await (await ui.PostForm("/Education/RequestEducation", new Dictionary<string, string>
                { { "TypeId", "1" }, { "EducationCode", "E1" }, { "RequestReason", "For the reports" }, { "PlanRequestBegin", "01.02.2027" }, { "PlanRequestEnd", "03.02.2027" } })).Content.ReadAsStringAsync());

            Assert.True((bool)answer["IsSuccessful"]);
            var request = JObject.Parse(api.Requests.Single(r => r.PathAndQuery == "/api/v1/education/me/request_education").Body);
            Assert.Equal("E1", (string)request["EducationCode"]);
            // 03.02.2027 must arrive as 3 February, so the program reads the posted date day
            // first; a month-first reading would give 2 March.
            Assert.Equal(new DateTime(2027, 2, 3), (DateTime)request["PlanRequestEnd"]);
        }

        [Fact]
        public async Task GridColumnFilter_DropDownIsDefinedAndItsUrlAnswersTheValuesAndTextsItLists()
        {
            await SignIn();

            await AssertPageCallsWhatTheSiteScriptDefines("/Finance/MyAdvanceRequests", "initCustomGridColumnFilterDropDownList");
            // The filter URL is fetched directly rather than read from the page. So this checks
            // that the action answers, not that the page points at it.
            var items = JArray.Parse(await (await ui.Client.GetAsync("/Finance/GetAdvanceRequestStatusFilter")).Content.ReadAsStringAsync());

            // Value must be exactly the five strings "0" to "4", in that order, and every item
            // needs a non-empty Text.
            Assert.Equal(new[] { "0", "1", "2", "3", "4" }, items.Select(i => (string)i["Value"]));
            Assert.All(items, i => Assert.False(string.IsNullOrEmpty((string)i["Text"])));
        }

        [Fact]
        public async Task EmployeeSummary_OpensFromTheDashboardWithTheFieldsItsSettingsShow()
        {
            // The settings answer shows Position but hides WorkGSM. So the summary should contain
            // the position name and leave the phone number out.
            api.On("GET /api/v1/employees/7/summaryDisplay", "{\"Summary\":{\"Name\":\"Levent\",\"Surname\":\"Kaya\",\"PositionName\":\"Specialist\",\"WorkGSM\":\"5550001122\"}," +
                "\"Settings\":{\"GeneralInfoTab\":{\"IsVisible\":true,\"Position\":true,\"WorkGSM\":false}}}");
            await SignIn();

            await AssertPageCallsWhatTheSiteScriptDefines("/Home/Default", "showEmployeeSummaryWindow");
            var script = await (await ui.Client.GetAsync("/js/site.js")).Content.ReadAsStringAsync();
            var summary = await (await ui.Client.GetAsync("/Employee/EmployeeSummaryDisplay?employeeId=7")).Content.ReadAsStringAsync();

            // The script must build the window's address by appending the employee id to this
            // path, the same address fetched directly above with id 7.
            Assert.Contains("\"/Employee/EmployeeSummaryDisplay?employeeId=\" + employeeId", script);
            Assert.Contains("Levent Kaya", summary);
            Assert.Contains("Specialist", summary);
            Assert.DoesNotContain("5550001122", summary);
        }
    }
}
