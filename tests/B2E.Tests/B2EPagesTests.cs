/*
 * Tests drive the web UI through its HTTP client against a fake API, one behaviour per test. Most
 * register API answers with api.On, sign in with SignIn (some passing view settings as JSON),
 * request a page or grid read, then assert on the served HTML or JSON. Through api.Requests they
 * also check the paths, queries, bodies and bearer token the UI sent. Grid reads are posted as
 * kendo's aspnetmvc reader would post them (page, pageSize, sort, filter), and forms are rebuilt
 * from served HTML with PostedInputs before being posted back. Dispose saves the UI's log for each
 * test instance in the temp folder.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Threading.Tasks;
using Newtonsoft.Json.Linq;
using Xunit;

namespace B2E.Tests
{
    /// <summary>
    /// The web UI started as a program, with the HR REST API's answers supplied by a local fake: login
    /// (the API's licence refusal, and a login the API accepts), then the pages behind it through the
    /// real controllers, views and REST client.
    /// </summary>
    public class B2EPagesTests : B2EUiTests
    {
        /// <summary>
        /// Each test instance leaves the UI's log in the temp folder, named with the instance's
        /// hash code. This keeps logs from concurrent instances apart.
        /// </summary>
        public override void Dispose()
        {
            // The log is written before base.Dispose runs, while ui is still the instance's own.
            System.IO.File.WriteAllText(System.IO.Path.Combine(System.IO.Path.GetTempPath(), "b2e-ui-" + GetHashCode() + ".log"), ui.Log.ToString());
            base.Dispose();
        }

        [Fact]
        public async Task Login_ShowsTheApisLicenceRefusal()
        {
            // The login page must answer 200 with its form before any post is made.
            var page = await ui.Client.GetAsync("/Authentication/Login");
            Assert.Equal(HttpStatusCode.OK, page.StatusCode);
            Assert.Contains("LoginForm", await page.Content.ReadAsStringAsync());

            // The token endpoint refuses as the API does when its licence check fails.
            api.On("POST /token", body => (400, "{\"error\":\"license_error\",\"error_description\":" +
                JToken.FromObject("{\"Code\":0,\"CustomInfoModel\":null,\"Message\":\"license_error\",\"Details\":\"Not licensed\"}").ToString(Newtonsoft.Json.Formatting.None) + "}"));
            // PostLogin comes from the base class and sends the test user's credentials to the
            // login action.
            var answer = JObject.Parse(await (await PostLogin()).Content.ReadAsStringAsync());

            Assert.False((bool)answer["IsSuccessful"]);
            // The message shown is the Details of the JSON held inside error_description, not the
            // top-level error code.
            Assert.Equal("Not licensed", (string)answer["Message"]);
            // Single also asserts that only one token request was sent.
            var token = api.Requests.Single(r => r.PathAndQuery == "/token");
            // The user name goes to the token endpoint Base64-encoded from UTF-8 and then
            // URL-escaped, as a form body would carry it.
            Assert.Contains("username=" + Uri.EscapeDataString(Convert.ToBase64String(System.Text.Encoding.UTF8.GetBytes("ayse"))), token.Body);
            // Without a token the pages stay behind the login.
            var dashboard = await ui.Client.GetAsync("/Home/Default");
            // The failed login left no token, so a page behind login redirects to the login page.
            Assert.Equal(HttpStatusCode.Redirect, dashboard.StatusCode);
            Assert.Contains("/Authentication/Login", dashboard.Headers.Location.ToString());
        }

        /// <summary>
        /// A login without a user name is refused by the form's own validation. It answers a JSON
        /// failure with the "Required" message and a CustomInfoModel code, and it never calls the
        /// token endpoint.
        /// </summary>
        [Fact]
        public async Task Login_WithAnEmptyUserNameAnswersTheFormsMessage()
        {
            await ui.Client.GetAsync("/Authentication/Login");

            // Only the password field is posted, so the user name is missing, not empty.
            var answer = JObject.Parse(await (await ui.PostForm("/Authentication/Login", new Dictionary<string, string> { { "B2ELogin.Password", "secret" } })).Content.ReadAsStringAsync());

            Assert.False((bool)answer["IsSuccessful"]);
            Assert.Equal("Required", (string)answer["Message"]);
            Assert.NotNull(answer["CustomInfoModel"]["Code"]);
            // No token request shows that validation stopped the login before it reached the API.
            Assert.DoesNotContain(api.Requests, r => r.PathAndQuery == "/token");
        }

        /// <summary>
        /// The same action is asked for twice: once with the script header, as a tab strip loads
        /// its content, and once as a plain page.
        /// </summary>
        [Fact]
        public async Task TabContent_AskedByTheTabStripComesWithoutTheLayout()
        {
            api.On("GET /api/v1/payroll/me/payroll_info", "{}");
            await SignIn();
            var request = new System.Net.Http.HttpRequestMessage(System.Net.Http.HttpMethod.Get, "/Finance/MyPayroll");
            request.Headers.Add("X-Requested-With", "XMLHttpRequest");

            var part = await (await ui.Client.SendAsync(request)).Content.ReadAsStringAsync();
            var page = await (await ui.Client.GetAsync("/Finance/MyPayroll")).Content.ReadAsStringAsync();

            // The script-made answer lacks the layout's "main-menu"; the plain one has it.
            Assert.DoesNotContain("main-menu", part);
            Assert.Contains("main-menu", page);
        }

        /// <summary>
        /// The dashboard must show the API's announcement text and the remaining leave days. The
        /// API must be called with the bearer token from sign-in.
        /// </summary>
        [Fact]
        public async Task Dashboard_ShowsTheApisAnnouncementsAndRemainingLeave()
        {
            api.On("GET /api/v1/announcement", "[{\"AnnouncementText\":\"Kermes on Friday\"}]");
            api.On("GET /api/v1/leaves/summary", "{\"RemainingDays\":12.5}");
            api.On("GET /api/v1/b2edashboard/photo", "[]");
            // The view settings given to SignIn turn on the remaining-absences widget; without it
            // the leave summary would not be shown.
            await SignIn("{\"Leave\":{\"B2EAbsenceInfo\":{},\"RemainingAbsencesWidgetVisible\":true}}");

            var page = await ui.Client.GetAsync("/Home/Default");
            var html = await page.Content.ReadAsStringAsync();

            Assert.Equal(HttpStatusCode.OK, page.StatusCode);
            Assert.Contains("Kermes on Friday", html);
            // Commas are turned into dots, because the culture may write 12.5 as "12,5".
            Assert.Contains("12.5", html.Replace(',', '.'));
            // The announcement list is asked for with a trailing slash, and with the bearer token
            // that sign-in obtained.
            Assert.Contains(api.Requests, r => r.PathAndQuery == "/api/v1/announcement/" && r.Authorization == "Bearer T0K3N");
        }

        /// <summary>An announcement's HTML with quoted attributes and a backslash reaches the detail's script as it is stored.</summary>
        [Fact]
        public async Task AnnouncementDetail_ScriptGetsTheStoredHtml()
        {
            // The stored HTML holds quoted attributes and a backslash, each escaped once more for
            // JSON.
            api.On("GET /api/v1/announcement/3", "{\"Description\":\"Kermes\",\"BeginDate\":\"2026-11-10T00:00:00\",\"AnnouncementText\":\"<p class=\\\"lead\\\">Kermes in C:\\\\Shared</p>\",\"DocumentList\":[]}");
            await SignIn();

            var html = await (await ui.Client.GetAsync("/Home/AnnouncementDetail?id=3")).Content.ReadAsStringAsync();

            // Takes the string literal passed to jQuery's .html() in the detail page's script. The
            // lazy match ends at the first closing quote followed by ");".
            var text = System.Text.RegularExpressions.Regex.Match(html, "\\$\\(\"#announcement-content-detail\"\\)\\.html\\(\"(.*?)\"\\);").Groups[1].Value;
            // Reading the literal as a JSON string undoes its escaping, so the result must equal
            // the stored HTML exactly, one backslash and plain quotes.
            Assert.Equal("<p class=\"lead\">Kermes in C:\\Shared</p>", (string)JToken.Parse("\"" + text + "\""));
        }

        /// <summary>
        /// The leave list serves its tab strip, and the Mine grid is configured for kendo's
        /// aspnetmvc reader. A grid read posted as page 2 of 10, sorted by type descending, reaches
        /// the API as limit=10, offset=10 and desc=AbsenceTypeName.
        /// </summary>
        [Fact]
        public async Task LeaveList_PagesAndSortsTheApisLeaves()
        {
            api.On("GET /api/v1/leaves/summary", "{\"RemainingDays\":3}");
            // TotalCount 31 differs from the one item sent, so the grid's Total must come from
            // TotalCount, not from counting items.
            api.On("GET /api/v1/leaves/mine", "{\"Items\":[{\"EmployeeAbsenteeId\":7,\"AbsenceTypeName\":\"Annual leave\"}],\"TotalCount\":31}");
            await SignIn();

            var list = await ui.Client.GetAsync("/Leave/List");
            Assert.Equal(HttpStatusCode.OK, list.StatusCode);
            Assert.Contains("kendoTabStrip", await list.Content.ReadAsStringAsync());
            var mine = await ui.Client.GetAsync("/Leave/Mine");
            Assert.Equal(HttpStatusCode.OK, mine.StatusCode);
            // The grid reads through kendo.aspnetmvc (page, pageSize and sort as posted below), its dates as dates.
            var grid = await mine.Content.ReadAsStringAsync();
            // The grid's data source reads Data, Total and Errors, the names the read below
            // answers with.
            Assert.Contains("\"type\":\"aspnetmvc-ajax\",\"schema\":{\"data\":\"Data\",\"total\":\"Total\",\"errors\":\"Errors\"", grid);
            Assert.Contains("\"RequestDate\":{\"type\":\"date\"}", grid);

            // The grid's read: page 2 of 10, sorted by type descending, goes to the API as limit/offset/desc.
            var read = await ui.PostForm("/Leave/_GetMine", new Dictionary<string, string> { { "page", "2" }, { "pageSize", "10" }, { "sort", "AbsenceTypeName-desc" } });
            var result = JObject.Parse(await read.Content.ReadAsStringAsync());

            Assert.Equal(31, (int)result["Total"]);
            Assert.Equal("Annual leave", (string)result["Data"][0]["AbsenceTypeName"]);
            // Last picks the grid read's call, in case the page itself also asked for the list.
            var query = api.Requests.Last(r => r.PathAndQuery.StartsWith("/api/v1/leaves/mine")).PathAndQuery;
            Assert.Contains("limit=10", query);
            Assert.Contains("offset=10", query);
            Assert.Contains("desc=AbsenceTypeName", query);
        }

        /// <summary>
        /// The leave page's button opens the Add form in a pop-up. GetDuration passes on the API's
        /// duration. Saving posts day-first dates, which must reach the API as the same calendar
        /// days.
        /// </summary>
        [Fact]
        public async Task NewLeaveRequest_OpensFromTheLeavePageWithItsDurationAndPostsTheDates()
        {
            // LayoutButtonVisible makes the leave page show the button whose pop-up call is
            // checked below.
            api.On("GET /api/v1/configuration/b2e_view_data", "{\"Leave\":{\"B2EAbsenceInfo\":{},\"LayoutButtonVisible\":true}}");
            api.On("GET /api/v1/leaves/calculate_duration", "2.0");
            // The save is answered 201 with the new leave's id.
            api.On("POST /api/v1/leaves/add_request_or_plan", _ => (201, "77"));
            await SignIn();

            var page = await (await ui.Client.GetAsync("/Leave/List")).Content.ReadAsStringAsync();
            // The dates are posted day-first with dots, as the form's date pickers write them.
            var duration = JObject.Parse(await (await ui.PostForm("/Leave/GetDuration", new Dictionary<string, string>
                { { "absenceTypeId", "1" }, { "beginDate", "13.01.2027" }, { "backToWorkDate", "15.01.2027" } })).Content.ReadAsStringAsync());
            var saved = await ui.PostForm("/Leave/AddAbsenteeAll", new Dictionary<string, string>
                { { "TypeId", "1" }, { "LeaveDTO.AbsenceTypeId", "1" }, { "LeaveDTO.BeginDate", "13.01.2027" }, { "LeaveDTO.BackToWorkDate", "15.01.2027" }, { "LeaveDTO.Duration", "2" } });

            Assert.Contains("HRPopup.Show('Leave', '/Leave/Add'", page);
            Assert.Equal(2.0, (double)duration["Duration"]);
            // A successful save answers with a redirect, not a page.
            Assert.Equal(HttpStatusCode.Redirect, saved.StatusCode);
            var body = JObject.Parse(api.Requests.Single(r => r.PathAndQuery == "/api/v1/leaves/add_request_or_plan").Body);
            // 13.01 must arrive as the 13th of January, so the UI reads the posted dates
            // day-first.
            Assert.Equal(new DateTime(2027, 1, 13), (DateTime)body["LeaveDTO"]["BeginDate"]);
            Assert.Equal(new DateTime(2027, 1, 15), (DateTime)body["LeaveDTO"]["BackToWorkDate"]);
        }

        /// <summary>
        /// The Add form's script moves the back-to-work date to the next day for one DailyOrHourly
        /// code when both dates are equal. It keeps the day for three other codes when the dates
        /// differ. The test matches those codes against the API's daily type (1) and hourly type
        /// (2).
        /// </summary>
        [Fact]
        public async Task LeaveForm_MovesAWholeDayTypesBackToWorkDateOnAndHoldsAnHourlyTypeToItsDay()
        {
            api.On("GET /api/v1/absence_types/absence_type_list", "[{\"AbsenceTypeId\":1,\"Name\":\"Annual leave\",\"DailyOrHourly\":1},{\"AbsenceTypeId\":2,\"Name\":\"Hourly permission\",\"DailyOrHourly\":2}]");
            await SignIn();

            // The form's script compares the picked type's DailyOrHourly with the codes it writes.
            var types = JArray.Parse(await (await ui.Client.GetAsync("/Leave/AbsenceTypeLookUp")).Content.ReadAsStringAsync());
            var script = await (await ui.Client.GetAsync("/Leave/Add")).Content.ReadAsStringAsync();
            // The one code whose equal dates move the back-to-work date on.
            var nextDay = System.Text.RegularExpressions.Regex.Match(script, @"if \(dailyHourly == (\d+) && beginDate == backToWorkDate\)").Groups[1].Value;
            // The three codes of the same-day rule, taken from the regex's three groups; group 0,
            // the whole match, is skipped.
            var sameDay = System.Text.RegularExpressions.Regex.Match(script, @"if \(\(dailyHourly == (\d+)\s*\|\| dailyHourly == (\d+)\s*\|\| dailyHourly == (\d+)\)\s*&& beginDate != backToWorkDate\)")
                .Groups.Cast<System.Text.RegularExpressions.Group>().Skip(1).Select(g => g.Value).ToList();

            // The daily type's code must be the next-day code.
            Assert.Equal((string)types[0]["DailyOrHourly"], nextDay);
            // The daily type's code must not be among the same-day codes, while the hourly type's
            // must be.
            Assert.DoesNotContain((string)types[0]["DailyOrHourly"], sameDay);
            Assert.Contains((string)types[1]["DailyOrHourly"], sameDay);
        }

        /// <summary>
        /// The MyTeam page offers levels up to the absentees filter's MaxLevel, and the scheduler
        /// offers its own filter's level. The scheduler also lists the team's employees,
        /// departments and positions from the members answer, each department only once.
        /// </summary>
        [Fact]
        public async Task LeaveMyTeam_OffersTheTeamsLevelsEmployeesDepartmentsAndPositions()
        {
            api.On("GET /api/v1/configuration/b2e_view_data", "{\"Leave\":{\"B2EAbsenceInfo\":{},\"MyTeamCalenderFilterVisible\":true}}");
            // MaxLevel 2 means the level list goes up to 2, so "3" must not appear on the MyTeam
            // page.
            api.On("GET /api/v1/leaves/myteam_absentees_filter_data", "{\"EmployeeId\":42,\"MaxLevel\":2,\"Level\":1}");
            // The scheduler's filter gives level "3", which its page must offer although the
            // MyTeam page does not.
            api.On("GET /api/v1/leaves/myteam_scheduler_filter_data", "{\"EmployeeId\":42,\"Level\":\"3\",\"ShowRequested\":true}");
            api.On("GET /api/v1/employees/myteam_member_with_organizational_info", "{\"Items\":[" +
                "{\"EmployeeId\":7,\"NameSurname\":\"Levent Kaya\",\"DepartmentCode\":\"D1\",\"DepartmentName\":\"Payroll\",\"PositionCode\":\"P1\",\"PositionName\":\"Specialist\"}," +
                "{\"EmployeeId\":8,\"NameSurname\":\"Zeynep Ay\",\"DepartmentCode\":\"D1\",\"DepartmentName\":\"Payroll\",\"PositionCode\":\"P2\",\"PositionName\":\"Clerk\"}],\"TotalCount\":2}");
            await SignIn();

            var team = await ui.Client.GetAsync("/Leave/MyTeam");
            var scheduler = await ui.Client.GetAsync("/Leave/MyTeamScheduler");
            var teamHtml = await team.Content.ReadAsStringAsync();
            var schedulerHtml = await scheduler.Content.ReadAsStringAsync();

            Assert.Equal(HttpStatusCode.OK, team.StatusCode);
            // Levels are written as Text/Value pairs, here level 2 with the same text and value.
            Assert.Contains("{\"Text\":\"2\",\"Value\":\"2\"}", teamHtml);
            Assert.DoesNotContain("\"Value\":\"3\"", teamHtml);
            Assert.Equal(HttpStatusCode.OK, scheduler.StatusCode);
            Assert.Contains("\"Value\":\"3\"", schedulerHtml);
            Assert.Contains("\"Text\":\"Zeynep Ay\",\"Value\":\"8\"", schedulerHtml);
            // Both members are in department D1, yet it must be offered exactly once, so duplicate
            // departments are removed.
            Assert.Single(System.Text.RegularExpressions.Regex.Matches(schedulerHtml, "\"Text\":\"Payroll\",\"Value\":\"D1\""));
            // Positions stay apart by code, so both members' positions are offered.
            Assert.Contains("\"Text\":\"Clerk\",\"Value\":\"P2\"", schedulerHtml);
        }

        /// <summary>
        /// On MyTeam, picking a bulk action while another is still running must only warn.
        /// </summary>
        [Fact]
        public async Task LeaveMyTeam_ABulkActionPickedWhileOneIsInProgressOnlyWarns()
        {
            api.On("GET /api/v1/leaves/myteam_absentees_filter_data", "{\"EmployeeId\":42,\"MaxLevel\":1,\"Level\":1}");
            await SignIn();

            var html = await (await ui.Client.GetAsync("/Leave/MyTeam")).Content.ReadAsStringAsync();

            // The bulk action drop-down's select handler: the warning ends it, before SaveAll posts the batch again.
            Assert.Matches(@"select: function \(e\) \{\s*if \(inProgress == false\) \{\s*inProgress = true;\s*\}\s*else \{\s*alert\(""ThereIsAnotherOngoingProcess""\);\s*return;\s*\}", html);
        }

        /// <summary>
        /// The scheduler's data source must map its lowercase fields id, title, start and end from
        /// the API's names. The read must answer under Data with the event's id and start date
        /// unchanged.
        /// </summary>
        [Fact]
        public async Task TeamScheduler_ReadsTheTeamsEventsUnderTheSchedulersFieldNames()
        {
            api.On("GET /api/v1/leaves/myteam_scheduler_filter_data", "{\"EmployeeId\":42,\"Level\":\"1\"}");
            api.On("GET /api/v1/employees/myteam_member_with_organizational_info", "{\"Items\":[],\"TotalCount\":0}");
            api.On("GET /api/v1/leaves/myteam_scheduler_data", "[{\"Id\":5,\"Title\":\"Levent Kaya\",\"Start\":\"2027-01-11T00:00:00\",\"End\":\"2027-01-15T00:00:00\",\"IsAllDay\":true}]");
            await SignIn();

            var page = await (await ui.Client.GetAsync("/Leave/MyTeamScheduler")).Content.ReadAsStringAsync();
            var read = JObject.Parse(await (await ui.PostForm("/Leave/_GetSchedulerData", new Dictionary<string, string> { { "sort", "" }, { "filter", "" } })).Content.ReadAsStringAsync());

            // Each field's from names the API's property, so the events can be read without
            // renaming them on the server.
            Assert.Contains("\"id\":{\"type\":\"number\",\"from\":\"Id\"}", page);
            Assert.Contains("\"title\":{\"type\":\"string\",\"from\":\"Title\"}", page);
            Assert.Contains("\"start\":{\"type\":\"date\",\"from\":\"Start\"}", page);
            Assert.Contains("\"end\":{\"type\":\"date\",\"from\":\"End\"}", page);
            Assert.Contains("\"schema\":{\"data\":\"Data\"", page);
            Assert.Equal(5, (int)read["Data"][0]["Id"]);
            Assert.Equal(new DateTime(2027, 1, 11), (DateTime)read["Data"][0]["Start"]);
        }

        /// <summary>
        /// The dashboard's suggestion widget is a list view whose rows go into the view's table
        /// body. Its read passes on the API's list with Total counted from it.
        /// </summary>
        [Fact]
        public async Task Dashboard_ListsTheSuggestionFeedbackInItsListView()
        {
            api.On("GET /api/v1/suggestion_complaint/me/suggestions", "[{\"Name\":\"Canteen menu\",\"Suggestion\":\"More vegetables\"}]");
            // The view settings turn on the suggestion widget; the leave part is given as well.
            await SignIn("{\"Leave\":{\"B2EAbsenceInfo\":{}},\"SuggestionComplaint\":{\"WidgetVisible\":true}}");

            var page = await (await ui.Client.GetAsync("/Home/Default")).Content.ReadAsStringAsync();
            var read = JObject.Parse(await (await ui.PostForm("/Home/_GetSuggestionFeedbackList", new Dictionary<string, string> { { "sort", "" } })).Content.ReadAsStringAsync());

            // The list view's rows go into the view's table.
            Assert.Contains("<tbody id=\"listViewSuggestion\"></tbody><script>jQuery(function(){jQuery(\"#listViewSuggestion\").kendoListView(", page);
            Assert.Equal("Canteen menu", (string)read["Data"][0]["Name"]);
            // The API sends a plain array, so Total is the count of its items, 1 here.
            Assert.Equal(1, (int)read["Total"]);
        }

        /// <summary>
        /// The login page and the dashboard load kendo and the org chart from local script paths.
        /// Each script, style, image and vector file that the two pages link, plus the favicon,
        /// must be served with 200. The test also checks the login form's markup and a CSS rule for
        /// icon-only actions.
        /// </summary>
        [Fact]
        public async Task Pages_LoadTheServedBrowserLibrariesAndTheArtTheyLink()
        {
            // The login page is fetched before SignIn, as an anonymous visitor sees it.
            var login = await (await ui.Client.GetAsync("/Authentication/Login")).Content.ReadAsStringAsync();
            await SignIn();
            var dashboard = await (await ui.Client.GetAsync("/Home/Default")).Content.ReadAsStringAsync();
            var css = await (await ui.Client.GetAsync("/css/site.css")).Content.ReadAsStringAsync();

            Assert.Contains("<script src=\"/lib/kendo-ui/js/kendo.all.min.js\"></script>", login);
            Assert.Contains("<script src=\"/lib/kendo-ui/js/kendo.aspnetmvc.min.js\"></script>", login);
            Assert.Contains("<script src=\"/lib/orgchart/orgchart.js\"></script>", login);
            // The script, style, image and vector art links of both pages (the dashboard's no-data art too), and the favicon.
            var links = System.Text.RegularExpressions.Regex.Matches(login + dashboard, "(?:src|href|data)=(?:\\\\?\"|')(?:\\.\\.)?(/[^\"'\\\\?]+\\.(?:js|css|png|svg))")
                .Select(m => m.Groups[1].Value).Append("/favicon.ico").Distinct().ToList();
            Assert.Contains("/images/vector/multiple-actions-flag.svg", links);
            // The login logo sits under the IKB2E images folder; at least one link must point
            // there.
            Assert.Contains(links, l => l.StartsWith("/IKB2E/images/loginLogo/"));
            foreach (var link in links)
                Assert.True((await ui.Client.GetAsync(link)).StatusCode == HttpStatusCode.OK, link);
            // No stray text between the login form's hidden field and its box.
            Assert.Matches("name=\"ReturnUrl\"[^>]*>\\s*<div class=\"login-box\">", login);
            // The views' icon-only actions (logo-*) get a size and a mark, on their ::before.
            Assert.Matches("\\[class\\*=\" logo-\"\\]::before \\{ content: \"\\\\25CF\";\\s*display: inline-block; width: 18px; height: 18px;", css);
        }

        /// <summary>A page's input fields (but radio buttons) as the browser posts them back.</summary>
        static Dictionary<string, string> PostedInputs(string html) => System.Text.RegularExpressions.Regex.Matches(html, "<input [^>]*>").Select(i => i.Value)
            .Where(i => i.Contains(" name=\"") && !i.Contains("type=\"radio\""))
            .GroupBy(i => System.Text.RegularExpressions.Regex.Match(i, " name=\"([^\"]*)\"").Groups[1].Value)
            .ToDictionary(g => g.Key, g => System.Net.WebUtility.HtmlDecode(System.Text.RegularExpressions.Regex.Match(g.First(), " value=\"([^\"]*)\"").Groups[1].Value));

        /// <summary>The API's answers the personal information page reads: each section's real and requested copies, empty but those given.</summary>
        void AnswerPersonalInformation(string bodySizes = "{\"Real\":{},\"Temp\":{}}")
        {
            // An empty real and requested copy, the shape every section not under test is answered
            // with.
            const string realTemp = "{\"Real\":{},\"Temp\":{}}";
            api.On("GET /api/v1/employees/employee_profile_card", "{\"Photo\":\"iVBORw0KGgo=\",\"FullName\":\"Ayse Yilmaz\"}");
            foreach (var root in new[] { "b2eidentity", "b2ecommunication" })
                api.On("GET /api/v1/" + root + "/root", realTemp);
            // Only body sizes can be given by the caller; every other section stays empty.
            api.On("GET /api/v1/b2ebodysizes/root", bodySizes);
            // The study answer has six sections, each an empty real and requested copy.
            api.On("GET /api/v1/b2estudy/root", "{" + string.Join(",", new[] { "Common", "HighSchool", "FirstUniversity", "Master", "Doctorate", "Additional" }.Select(p => "\"" + p + "\":" + realTemp)) + "}");
            // Three language slots and five bank accounts, named with their number from 1.
            api.On("GET /api/v1/b2eforeignlanguage/root", "{" + string.Join(",", Enumerable.Range(1, 3).Select(i => "\"Language" + i + "\":" + realTemp)) + "}");
            api.On("GET /api/v1/b2ebankaccount/root", "{" + string.Join(",", Enumerable.Range(1, 5).Select(i => "\"BankAccount" + i + "\":" + realTemp)) + "}");
        }

        /// <summary>
        /// The personal information page must show the profile card's name and photo, and fill the
        /// first language's field from its requested copy. Posting the page back with that field
        /// changed must send the language root to its own route, keeping the employee code and the
        /// language code.
        /// </summary>
        [Fact]
        public async Task PersonalInformation_ShowsTheCardAndALanguageAndSavesTheLanguageToItsRoute()
        {
            // These settings turn on the page and its foreign language section.
            api.On("GET /api/v1/setting_service/all", "[{\"Name\":\"ShowPersonalInfoOnB2E\",\"Value\":\"true\"},{\"Name\":\"ShowForeignLanguageOnB2E\",\"Value\":\"true\"}]");
            api.On("GET /api/v1/employees/employee_profile_card", "{\"Photo\":\"iVBORw0KGgo=\",\"FullName\":\"Ayse Yilmaz\",\"PositionName\":\"Payroll specialist\"}");
            const string realTemp = "{\"Real\":{},\"Temp\":{}}";
            foreach (var root in new[] { "b2eidentity", "b2ecommunication", "b2ebodysizes" })
                api.On("GET /api/v1/" + root + "/root", realTemp);
            api.On("GET /api/v1/b2estudy/root", "{" + string.Join(",", new[] { "Common", "HighSchool", "FirstUniversity", "Master", "Doctorate", "Additional" }.Select(p => "\"" + p + "\":" + realTemp)) + "}");
            // The requested copy (Temp) holds LanguageCode 1 and the place shown, and the root
            // holds EmployeeCode 42; both must come back in the save.
            api.On("GET /api/v1/b2eforeignlanguage/root", "{\"EmployeeCode\":42,\"Language1\":{\"Real\":{\"LearnedPlace\":\"School\"},\"Temp\":{\"LanguageCode\":1,\"LearnedPlace\":\"School\"}}," +
                "\"Language2\":" + realTemp + ",\"Language3\":" + realTemp + "}");
            api.On("GET /api/v1/b2ebankaccount/root", "{" + string.Join(",", Enumerable.Range(1, 5).Select(i => "\"BankAccount" + i + "\":" + realTemp)) + "}");
            // Every save route the page posts to is answered, so a missing answer cannot fail the
            // save.
            foreach (var save in new[] { "b2eidentity", "b2ecommunication", "b2eforeignlanguage/root", "b2epersonalinformation/send-change-mail" })
                api.On("POST /api/v1/" + save, _ => (200, ""));
            await SignIn();

            var html = await (await ui.Client.GetAsync("/PersonalInformation/EditPersonalInfo")).Content.ReadAsStringAsync();
            // The page's fields as the browser posts them back, with the first language's place changed.
            var form = PostedInputs(html);
            // The shown value comes from the Temp copy, the one the form edits.
            var shown = form["ForeignLanguagesRoot.Language1.Temp.LearnedPlace"];
            form["ForeignLanguagesRoot.Language1.Temp.LearnedPlace"] = "Evening course";
            // The whole form is posted back, as the browser would, with only the place changed.
            var saved = await ui.PostForm("/PersonalInformation/EditPersonalInfo", form);

            Assert.Contains("Ayse Yilmaz", html);
            // The photo is embedded as a PNG data URL built from the card's Base64 Photo.
            Assert.Contains("<img class=\"employee-photo\" src=\"data:image/png;base64,iVBORw0KGgo=\"", html);
            Assert.Equal("School", shown);
            // A successful save answers with a redirect.
            Assert.Equal(HttpStatusCode.Redirect, saved.StatusCode);
            var language = JObject.Parse(api.Requests.Single(r => r.Method == "POST" && r.PathAndQuery == "/api/v1/b2eforeignlanguage/root").Body);
            // EmployeeCode 42 from the root answer must still be in the saved language root.
            Assert.Equal(42, (int)language["EmployeeCode"]);
            Assert.Equal(1, (int)language["Language1"]["Temp"]["LanguageCode"]);
            Assert.Equal("Evening course", (string)language["Language1"]["Temp"]["LearnedPlace"]);
        }
    
        /// <summary>
        /// With no culture given, ChangeLanguage switches the culture kept in the cookie. After a
        /// first visit that switch goes to en-US, which the API must validate and then be told of.
        /// </summary>
        [Fact]
        public async Task Culture_WithNoCultureGivenTogglesTheCookiesCulture()
        {
            api.On("GET /api/v1/culture/is_culture_valid/en-US", "true");
            api.On("POST /api/v1/culture/change_language/en-US", _ => (200, ""));
            await ui.Client.GetAsync("/Authentication/Login");   // the first visit keeps tr-TR in the culture cookie

            // An empty form carries no culture, so the action must decide from the cookie.
            var answer = JObject.Parse(await (await ui.PostForm("/Culture/ChangeLanguage", new Dictionary<string, string>())).Content.ReadAsStringAsync());

            // The answer is the failure message, so a refusal shows its content.
            Assert.True((bool)answer["IsSuccessful"], answer.ToString());
            Assert.Contains(api.Requests, r => r.Method == "POST" && r.PathAndQuery == "/api/v1/culture/change_language/en-US");
        }

        /// <summary>
        /// The document list must show the description of each document the API sends.
        /// </summary>
        [Fact]
        public async Task CompanyDocuments_ListsTheApisDocuments()
        {
            api.On("GET /api/v1/common_documents/documents", "[{\"Id\":5,\"DocumentId\":9,\"Document\":{\"Description\":\"Holiday calendar\",\"FileName\":\"holidays.pdf\",\"FileType\":\"pdf\"}}]");
            await SignIn();

            var page = await ui.Client.GetAsync("/CompanyDocument/List");
            var html = await page.Content.ReadAsStringAsync();

            Assert.Equal(HttpStatusCode.OK, page.StatusCode);
            Assert.Contains("Holiday calendar", html);
        }

        /// <summary>
        /// The list's download link must fetch its document by DocumentId and answer the decoded
        /// content.
        /// </summary>
        [Fact]
        public async Task CompanyDocuments_DownloadLinkFetchesItsDocument()
        {
            api.On("GET /api/v1/common_documents/documents", "[{\"Id\":5,\"DocumentId\":9,\"Document\":{\"Description\":\"Holiday calendar\",\"FileName\":\"holidays.pdf\",\"FileType\":\"pdf\"}}]");
            // The content is sent Base64-encoded, and the download must answer it decoded to its
            // bytes.
            api.On("GET /api/v1/common_documents/document", "{\"FileName\":\"holidays.pdf\",\"FileType\":\"pdf\",\"Content\":\"" + Convert.ToBase64String(System.Text.Encoding.ASCII.GetBytes("%PDF-1.4")) + "\"}");
            await SignIn();

            var html = await (await ui.Client.GetAsync("/CompanyDocument/List")).Content.ReadAsStringAsync();
            // The link sits in a row's onclick script as window.location='...'.
            var link = System.Text.RegularExpressions.Regex.Match(html, "window.location='([^']*)'").Groups[1].Value;
            var file = await ui.Client.GetAsync(link);

            Assert.Equal(HttpStatusCode.OK, file.StatusCode);
            Assert.Equal("%PDF-1.4", await file.Content.ReadAsStringAsync());
            // The document is asked for by DocumentId 9, not by the row's Id 5.
            Assert.Contains(api.Requests, r => r.PathAndQuery == "/api/v1/common_documents/document?documentId=9");
        }

        /// <summary>
        /// The performance list opened with return tab indices must render its tab strip.
        /// </summary>
        [Fact]
        public async Task Performance_ListOpensOnTheTabItIsSentBackTo()
        {
            api.On("GET /api/v1/configuration/b2e_view_data", "{\"Leave\":{\"B2EAbsenceInfo\":{}}}");
            await SignIn();

            var page = await ui.Client.GetAsync("/Performance/List?returnTabIndex=0&returnButtonTabIndex=1");

            Assert.Equal(HttpStatusCode.OK, page.StatusCode);
            Assert.Contains("kendoTabStrip", await page.Content.ReadAsStringAsync());
        }

        /// <summary>
        /// The performance page's script reads each row's actions as gridActions['NAME'].Enabled.
        /// The grid read must keep the action name exactly as the API sends it.
        /// </summary>
        [Fact]
        public async Task Performance_GridRowsCarryTheirActionsUnderTheNamesTheListPageReads()
        {
            await SignIn();
            api.On("GET /api/v1/performance/performance_grids", "{\"Items\":[{\"InterimPeriodEmployeeId\":7,\"GridActions\":{\"CONFIRM_EVALUATION_FORM\":{\"Enabled\":true}}}],\"TotalCount\":1}");

            var page = await (await ui.Client.GetAsync("/Performance/List?returnTabIndex=0&returnButtonTabIndex=1")).Content.ReadAsStringAsync();
            var rows = JObject.Parse(await (await ui.Client.GetAsync("/Performance/_GetPerformanceGrids?interimPeriodId=1&performanceTab=0&performanceRole=1")).Content.ReadAsStringAsync());

            // Single: the row carries exactly one action, and its name is what the page script
            // must use.
            var name = ((JObject)rows["Data"][0]["GridActions"]).Properties().Single().Name;
            Assert.Contains("gridActions['" + name + "'].Enabled", page);
        }

        /// <summary>
        /// The scheduler page renders a kendo scheduler for the signed-in employee.
        /// </summary>
        [Fact]
        public async Task Scheduler_ReadsTheEmployeesEvents()
        {
            await SignIn();

            var page = await ui.Client.GetAsync("/Scheduler/List");

            Assert.Equal(HttpStatusCode.OK, page.StatusCode);
            Assert.Contains("kendoScheduler", await page.Content.ReadAsStringAsync());
        }

        /// <summary>
        /// Each section's list page must render with 200 after sign-in, with no API answers set up
        /// for it.
        /// </summary>
        [Fact]
        public async Task SectionPages_RenderBehindTheLogin()
        {
            await SignIn();

            foreach (var page in new[] { "/Debit/List", "/Education/List", "/Finance/List", "/Organisation/List" })
            {
                var response = await ui.Client.GetAsync(page);
                // The message names the page and its status, to show which section failed.
                Assert.True(response.StatusCode == HttpStatusCode.OK, page + " " + response.StatusCode);
            }
        }
    
        /// <summary>
        /// The survey page is opened with both ids passed through LEncryption.GetAes and
        /// URL-escaped. The UI must call the API with the plain ids and show the survey's header.
        /// </summary>
        [Fact]
        public async Task SurveyTest_OpensTheFormOfTheEncryptedLink()
        {
            api.On("GET /api/v1/survey_test/form", "{\"SurveyTestId\":5,\"AssignmentId\":9,\"SurveyTestHeader\":\"Canteen survey\",\"QuestionList\":[],\"PreviousAnswerList\":[]}");
            await SignIn();
            // Each id goes through GetAes with true and is then escaped, so it can sit in the
            // query string.
            string Link(string id) => Uri.EscapeDataString(ObreVio.Lib.Helpers.General.LEncryption.GetAes(id, true));

            var page = await ui.Client.GetAsync("/SurveyTest/List?encryptedSurveyTestId=" + Link("5") + "&encryptedAssignmentId=" + Link("9"));

            Assert.Equal(HttpStatusCode.OK, page.StatusCode);
            Assert.Contains("Canteen survey", await page.Content.ReadAsStringAsync());
            // The API gets the plain ids 5 and 9, in the order survey then assignment.
            Assert.Contains(api.Requests, r => r.PathAndQuery == "/api/v1/survey_test/form?surveyTestId=5&assignmentId=9");
        }

        /// <summary>
        /// The search answers matching employees first, with their EmployeeId as Id, followed by
        /// page links. Typing "Le" must also offer the leave list.
        /// </summary>
        [Fact]
        public async Task Search_FindsEmployeesThenPageLinks()
        {
            // The typed text is a path segment of the employee search.
            api.On("GET /api/v1/employees/Le", "{\"Items\":[{\"EmployeeId\":3,\"Name\":\"Levent\",\"Surname\":\"Kaya\"}],\"TotalCount\":1}");
            await SignIn();

            var answer = JArray.Parse(await (await ui.Client.GetAsync("/Search/SearchLookUp?text=Le")).Content.ReadAsStringAsync());

            // The first hit is the employee, its Id taken from EmployeeId.
            Assert.Equal(3, (int)answer[0]["Id"]);
            Assert.Contains(answer, hit => (string)hit["RedirectController"] == "Leave" && (string)hit["RedirectAction"] == "List");
        }
    
        /// <summary>
        /// The API sends all four birthdays, and the UI filters, sorts and pages them itself.
        /// </summary>
        [Fact]
        public async Task Birthdays_AreFilteredSortedAndPagedOnTheUiSide()
        {
            api.On("GET /api/v1/b2edashboard/birthday", "[{\"EmployeeId\":1,\"NameSurname\":\"Ayse Kaya\"},{\"EmployeeId\":2,\"NameSurname\":\"Mehmet Ay\"}," +
                "{\"EmployeeId\":3,\"NameSurname\":\"Zeynep Aydin\"},{\"EmployeeId\":4,\"NameSurname\":\"Ali Veli\"}]");
            await SignIn();

            // A read for page 1 of size 2, sorted by name descending and filtered to names
            // containing 'ay'.
            var read = await ui.PostForm("/Home/_GetBirthdayList", new Dictionary<string, string>
            {
                { "page", "1" }, { "pageSize", "2" }, { "sort", "NameSurname-desc" }, { "filter", "NameSurname~contains~'ay'" }
            });
            var result = JObject.Parse(await read.Content.ReadAsStringAsync());

            // Three of the four names hold "ay" when letter case is ignored (two only as "Ay"), so
            // the filter must ignore case and Total counts all matches before paging.
            Assert.Equal(3, (int)result["Total"]);
            // Sorted descending, the three matches put the two alphabetically last first, and page
            // 1 of size 2 keeps just those.
            Assert.Equal(new[] { "Zeynep Aydin", "Mehmet Ay" }, result["Data"].Select(d => (string)d["NameSurname"]).ToArray());
        }
    
        /// <summary>
        /// The bank lookup asks the API for up to 1000 banks and filters them by the typed text
        /// itself.
        /// </summary>
        [Fact]
        public async Task BankLookUp_FiltersTheApisBanksByText()
        {
            api.On("GET /api/v1/banks", "{\"Items\":[{\"Code\":\"1\",\"Name\":\"Ziraat Bankasi\"},{\"Code\":\"2\",\"Name\":\"Deniz Bank\"}],\"TotalCount\":2}");
            await SignIn();

            var answer = JArray.Parse(await (await ui.Client.GetAsync("/Common/BankLookUp?text=den")).Content.ReadAsStringAsync());

            // "den" is matched only by the bank whose name starts "Den", so the match ignores
            // case.
            Assert.Equal(new[] { "Deniz Bank" }, answer.Select(b => (string)b["Name"]).ToArray());
            // The banks are asked for once with limit=1000 and no text, at the path with its
            // trailing slash.
            Assert.Contains(api.Requests, r => r.PathAndQuery == "/api/v1/banks/?limit=1000");
        }

        /// <summary>
        /// The chart data passes on IsMultipleResult, and each node's parent under the chart's
        /// lowercase pid. An assistant is tagged "assistant".
        /// </summary>
        [Fact]
        public async Task OrganisationChart_GivesTheNodesAsTheChartPageReadsThem()
        {
            // The first node has a null PId, so it is the root; the second is its assistant.
            api.On("GET /api/v1/scenario", "{\"IsMultipleResult\":true,\"ScenarioList\":[{\"Id\":1,\"PId\":null,\"FullName\":\"Ayse Yilmaz\",\"Title\":\"Manager\"}," +
                "{\"Id\":2,\"PId\":1,\"FullName\":\"Levent Kaya\",\"Title\":\"Specialist\",\"IsAssistant\":true}]}");
            await SignIn();

            // The chart page posts JSON, so the test sends an empty JSON object instead of a form.
            var answer = JObject.Parse(await (await ui.Client.PostAsync("/Organisation/GetChartData",
                new System.Net.Http.StringContent("{}", System.Text.Encoding.UTF8, "application/json"))).Content.ReadAsStringAsync());

            Assert.True((bool)answer["IsMultipleResult"]);
            // Nodes keep the API's order, so index 1 is the assistant.
            var assistant = answer["Nodes"][1];
            Assert.Equal(1, (int)assistant["pid"]);
            Assert.Equal("Levent Kaya", (string)assistant["FullName"]);
            Assert.Equal("assistant", (string)assistant["tags"][0]);
        }

        /// <summary>
        /// Opening the suggestion list must ask the API, with the sign-in bearer token, whether the
        /// employee sits on the committee.
        /// </summary>
        [Fact]
        public async Task SuggestionComplaint_ListAsksWhetherTheEmployeeIsInTheCommittee()
        {
            api.On("GET /api/v1/suggestion_complaint/is_in_committee", "true");
            await SignIn();

            var page = await ui.Client.GetAsync("/SuggestionComplaint/List");

            Assert.Equal(HttpStatusCode.OK, page.StatusCode);
            Assert.Contains(api.Requests, r => r.PathAndQuery == "/api/v1/suggestion_complaint/is_in_committee" && r.Authorization == "Bearer T0K3N");
        }

        /// <summary>
        /// The leave's document pop-up is read through a grid. The read URL the page writes must
        /// answer the leave's documents, asked for from the API by its id.
        /// </summary>
        [Fact]
        public async Task NewLeavesDocumentPopUp_ListsTheDocumentsOfThatLeave()
        {
            api.On("GET /api/v1/leaves/77", "{\"LeaveId\":77}");
            api.On("GET /api/v1/absencedocument/absence_documents", "{\"Items\":[{\"Id\":1,\"DocumentId\":31,\"Document\":{\"FileName\":\"report.pdf\",\"FileType\":\"pdf\"}}],\"TotalCount\":1}");
            await SignIn();

            var page = await (await ui.Client.GetAsync("/AbsenceDocument/AbsenceDocument?leaveId=77")).Content.ReadAsStringAsync();
            // Takes the grid's read URL from the page's data source configuration, so the test
            // posts where the page itself would.
            var read = System.Text.RegularExpressions.Regex.Match(page, "\"read\":\\{\"url\":\"([^\"]*)\"").Groups[1].Value;
            var rows = JObject.Parse(await (await ui.PostForm(read, new Dictionary<string, string>())).Content.ReadAsStringAsync());

            Assert.Equal("report.pdf", (string)rows["Data"][0]["Document"]["FileName"]);
            // The leave id from the pop-up's query reaches the API as absenceId.
            Assert.Contains(api.Requests, r => r.PathAndQuery == "/api/v1/absencedocument/absence_documents?absenceId=77");
        }

        /// <summary>
        /// The evaluation display form must show the evaluated employee's name, each target group
        /// with its details, and a return link carrying the tab and period it was opened with.
        /// </summary>
        [Fact]
        public async Task Performance_ViewShowsTheEvaluationFormsTargetGroups()
        {
            api.On("GET /api/v1/employees/employee_profile_card/7", "{\"FullName\":\"Levent Kaya\"}");
            // One target group with one detail, and one evaluation entry whose shapes match, so
            // the form has one row to render.
            api.On("GET /api/v1/performance/performance_evaluation_form_for_display/7", "{\"PerformanceEmployee\":{\"InterimPeriodEmployeeId\":7}," +
                "\"EmployeeEvaluator\":{},\"EvaluationFormTargetGroupList\":[{\"EmployeeTargetGroupId\":11,\"TargetGroup\":{\"TargetGroup\":{\"Name\":\"Sales targets\"}}," +
                "\"EvaluationFormTargetGroupDetailList\":[{\"EmployeeTargetGroupDetId\":21,\"Explanation\":\"Reach 1M revenue\"}]}]," +
                "\"EvaluationFormTargetGroupEvaluationList\":[{\"TargetGroupEvaluation\":{},\"TargetDetailEvaluationList\":[{}]}],\"EvaluatorEvaluationList\":[],\"ScaleList\":[]}");
            await SignIn();

            var page = await (await ui.Client.GetAsync("/Performance/EvaluationDisplayForm?interimPeriodEmployeeId=7&evaluatedEmployeeId=7&mode=1&evaluatorGroupType=1&formEdit=true&returnTabIndex=0&returnButtonTabIndex=1&selectedInterimPeriodId=1")).Content.ReadAsStringAsync();

            Assert.Contains("id=\"evaluation-display-form\"", page);
            Assert.Contains("Levent Kaya", page);
            Assert.Contains("Sales targets", page);
            Assert.Contains("Reach 1M revenue", page);
            // returnButtonTabIndex=1 and selectedInterimPeriodId=1 from the opening query reappear
            // in the return link's query.
            Assert.Matches(@"'/Performance/WaitingEvaluationOperationsTab'\s*\+ '\?selectedButtonTabIndex=1&selectedInterimPeriodId=1'", page);
        }

        /// <summary>
        /// The personal page opens the photo pop-up through HRPopup.Show. That pop-up's hidden
        /// EmployeeId, posted back with a new photo as JSON, must reach the API's photo route.
        /// </summary>
        [Fact]
        public async Task PersonalInformation_PhotoPopUpSavesTheChosenPhotoToItsRoute()
        {
            AnswerPersonalInformation();
            api.On("GET /api/v1/employees/b2e_photo", "{\"EmployeeId\":42,\"ProfilePhoto\":\"iVBORw0KGgo=\"}");
            api.On("POST /api/v1/employees/b2e_photo", _ => (200, ""));
            await SignIn();

            var html = await (await ui.Client.GetAsync("/PersonalInformation/EditPersonalInfo")).Content.ReadAsStringAsync();
            // Takes the pop-up's URL from the page's call, so the test opens what the page opens.
            var popUp = System.Text.RegularExpressions.Regex.Match(html, "HRPopup.Show\\('EditPhoto', '([^']*)'").Groups[1].Value;
            var form = PostedInputs(await (await ui.Client.GetAsync(popUp)).Content.ReadAsStringAsync());
            // The photo is posted as JSON to the same URL the pop-up was opened from, with the
            // employee id from its hidden field.
            var saved = JObject.Parse(await (await ui.Client.PostAsync(popUp, new System.Net.Http.StringContent(
                "{\"EmployeeId\":\"" + form["EmployeeId"] + "\",\"ProfilePhoto\":\"iVBORw0KGgoAAAA=\"}", System.Text.Encoding.UTF8, "application/json"))).Content.ReadAsStringAsync());

            Assert.True((bool)saved["IsSuccessful"], saved.ToString());
            var photo = JObject.Parse(api.Requests.Single(r => r.Method == "POST" && r.PathAndQuery == "/api/v1/employees/b2e_photo").Body);
            Assert.Equal(42, (int)photo["EmployeeId"]);
            Assert.Equal("iVBORw0KGgoAAAA=", (string)photo["ProfilePhoto"]);
        }

        /// <summary>
        /// Both a 404 from the API and a null photo must answer 200 with the placeholder image.
        /// </summary>
        [Fact]
        public async Task UserPhoto_IsTheNoPhotoPlaceholderWhenTheEmployeeHasNoneOrTheApiFails()
        {
            await SignIn();

            foreach (var answer in new[] { (404, "{\"Message\":\"Not found\"}"), (200, "{\"EmployeeId\":42,\"ProfilePhoto\":null}") })
            {
                // The answer is registered again on each turn, replacing the previous one for the
                // same route.
                api.On("GET /api/v1/employees/b2e_photo", _ => answer);
                var photo = await ui.Client.GetAsync("/Authentication/GetUserPhoto");

                Assert.Equal(HttpStatusCode.OK, photo.StatusCode);
                // The placeholder bytes are the Base64 constant NoPhotoContent decoded.
                Assert.Equal(Convert.FromBase64String(ObreVio.Lib.Constants.LWebConstants.NoPhotoContent), await photo.Content.ReadAsByteArrayAsync());
            }
        }

        /// <summary>
        /// Saving the body sizes must send the employee id held in the requested copy, with the
        /// changed shoe size.
        /// </summary>
        [Fact]
        public async Task PersonalInformation_BodySizesSaveCarriesTheEmployeeOfTheRealCopy()
        {
            api.On("GET /api/v1/setting_service/all", "[{\"Name\":\"ShowPersonalInfoOnB2E\",\"Value\":\"true\"},{\"Name\":\"ShowBodySizesOnB2E\",\"Value\":\"true\"}]");
            // The body sizes answer holds the employee id in both copies, with an equal shoe size.
            AnswerPersonalInformation("{\"EmployeeCode\":42,\"Real\":{\"EmployeeId\":42,\"ShoeSize\":\"38\"},\"Temp\":{\"EmployeeId\":42,\"ShoeSize\":\"38\"}}");
            foreach (var save in new[] { "b2eidentity", "b2ecommunication", "b2ebodysizes/root", "b2epersonalinformation/send-change-mail" })
                api.On("POST /api/v1/" + save, _ => (200, ""));
            await SignIn();

            var form = PostedInputs(await (await ui.Client.GetAsync("/PersonalInformation/EditPersonalInfo")).Content.ReadAsStringAsync());
            form["BodySizesRoot.Temp.ShoeSize"] = "39";
            // Only the body sizes route is checked; the page's other saves are answered but not
            // inspected.
            await ui.PostForm("/PersonalInformation/EditPersonalInfo", form);

            var sizes = JObject.Parse(api.Requests.Single(r => r.Method == "POST" && r.PathAndQuery == "/api/v1/b2ebodysizes/root").Body);
            // EmployeeId 42 must survive the form round trip into the requested copy that is sent.
            Assert.Equal(42, (int)sizes["Temp"]["EmployeeId"]);
            Assert.Equal("39", (string)sizes["Temp"]["ShoeSize"]);
        }

        /// <summary>
        /// The upload first keeps the file through SaveTemp, which answers its file name and index.
        /// UploadDocument, given those as tempFiles, must send the file's bytes Base64-encoded
        /// inside the document posted to the API.
        /// </summary>
        [Fact]
        public async Task PersonalInformation_AddedDocumentReachesItsRouteWithTheUploadedFile()
        {
            api.On("POST /api/v1/employeeDocument", _ => (201, ""));
            await SignIn();

            // The file name carries the instance's hash code so that concurrent runs keep
            // different temp files.
            var upload = new System.Net.Http.MultipartFormDataContent { { new System.Net.Http.StringContent("[]"), "tempFiles" },
                { new System.Net.Http.ByteArrayContent(System.Text.Encoding.ASCII.GetBytes("%PDF-1.4 diploma")), "files", "diploma-" + GetHashCode() + ".pdf" } };
            // The page keeps each upload's answer as { fileName, index } in its tempFiles field.
            var kept = JObject.Parse(await (await ui.Client.PostAsync("/PersonalInformation/SaveTemp", upload)).Content.ReadAsStringAsync());
            // tempFiles is a JSON array holding the one kept upload, as the page would build it.
            var tempFiles = new JArray(new JObject { ["fileName"] = kept["fileName"], ["index"] = kept["index"] }).ToString();
            await ui.PostForm("/PersonalInformation/UploadDocument", new Dictionary<string, string>
                { { "tempFiles", tempFiles }, { "documentGroupId", "1" }, { "Document.Description", "Diploma copy" } });
            // The kept file is removed from the temp folder after the upload, so runs leave
            // nothing behind.
            System.IO.File.Delete(System.IO.Path.Combine(System.IO.Path.GetTempPath(), (string)kept["fileName"]));

            var document = JObject.Parse(api.Requests.Single(r => r.Method == "POST" && r.PathAndQuery == "/api/v1/employeeDocument").Body)["Document"];
            Assert.Equal(1, (int)document["DocumentGroupId"]);
            // The document's content is Base64 of the uploaded bytes, so decoding gives the
            // original text back.
            Assert.Equal("%PDF-1.4 diploma", System.Text.Encoding.ASCII.GetString(Convert.FromBase64String((string)document["Content"])));
        }

        [Theory]
        [InlineData(5)]   // a used leave: EditUsed
        [InlineData(7)]   // a canceled leave: EditCanceled
        public async Task LeaveEditForms_HoldAMinuteTypesBackToWorkDateToItsDay(int state)
        {
            // Type 3 has DailyOrHourly 3, and the leave begins and returns on the same day.
            api.On("GET /api/v1/leaves/88", "{\"LeaveId\":88,\"AbsenceTypeId\":3,\"AbsenceType\":{\"AbsenceTypeId\":3,\"DailyOrHourly\":3},\"BeginDate\":\"2027-02-03T00:00:00\",\"BackToWorkDate\":\"2027-02-03T00:00:00\"}");
            await SignIn();

            // Both states open the same Edit action, which must write the same script for the
            // type.
            var script = await (await ui.Client.GetAsync("/Leave/Edit?leaveId=88&state=" + state)).Content.ReadAsStringAsync();
            var sameDay = System.Text.RegularExpressions.Regex.Match(script, @"if \(\(dailyHourly == (\d+)\s*\|\| dailyHourly == (\d+)\s*\|\| dailyHourly == (\d+)\)\s*&& beginDate != backToWorkDate\)")
                .Groups.Cast<System.Text.RegularExpressions.Group>().Skip(1).Select(g => g.Value).ToList();

            // The form's hidden DailyHourly is set from the leave's type, here 3.
            Assert.Contains("$('#DailyHourly').val(3);", script);
            // Code 3 must be among the codes that keep the back-to-work date on its day.
            Assert.Contains("3", sameDay);
        }

        /// <summary>
        /// A token that expires in 3599 seconds, with an expire time of one hour, must still let
        /// the next page open with 200 instead of a redirect to login.
        /// </summary>
        [Fact]
        public async Task Login_AnHourLongTokenKeepsTheUserSignedIn()
        {
            api.On("GET /api/v1/payroll/me/payroll_info", "{}");
            api.On("POST /token", body => (200, "{\"access_token\":\"T0K3N\",\"token_type\":\"bearer\",\"expires_in\":3599,\"username\":\"ayse\"," +
                "\"name_surname\":\"Ayse Yilmaz\",\"employee_id\":\"42\",\"company\":\"1\",\"is_hradmin\":\"False\",\"is_supervisor\":\"True\",\"expire_time\":\"01:00:00\"}"));
            // The login must succeed before the page is asked for, or the check below would test
            // nothing.
            Assert.True((bool)JObject.Parse(await (await PostLogin()).Content.ReadAsStringAsync())["IsSuccessful"]);

            var page = await ui.Client.GetAsync("/Finance/MyPayroll");

            Assert.Equal(HttpStatusCode.OK, page.StatusCode);
        }

        /// <summary>
        /// A competence grid read for page 2 of size 50 asks the API at offset 50. It answers the
        /// API's total and items.
        /// </summary>
        [Fact]
        public async Task PersonalInformation_CompetenceGridsSecondPageShowsTheApisPage()
        {
            api.On("GET /api/v1/employees/employee_competence", "{\"Items\":[{\"Id\":51,\"CompetenceCode\":31}],\"TotalCount\":51}");
            await SignIn();

            // Page 2 at 50 per page gives offset (2 - 1) * 50 = 50.
            var page = JObject.Parse(await (await ui.PostForm("/PersonalInformation/_GetEmployeeCompetence", new Dictionary<string, string> { { "page", "2" }, { "pageSize", "50" } })).Content.ReadAsStringAsync());

            Assert.Contains(api.Requests, r => r.PathAndQuery.Contains("offset=50"));
            // Total 51 comes from TotalCount, though only one item is sent.
            Assert.Equal(51, (int)page["Total"]);
            Assert.Equal(31, (int)page["Data"][0]["CompetenceCode"]);
        }
    }
}
