/*
 * Drives the site's confirmation, warning, evaluation and calendar pop-ups through the signed-in
 * UI client, with each API call the pages make answered by a response registered on api.On
 * beforehand. Each test registers its answers, calls SignIn, fetches a pop-up with Page and checks
 * its markup, then posts the form the pop-up would submit through ui.PostForm. What reached the
 * API is read back from api.Requests, so request assertions check what the site forwarded rather
 * than what it showed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using Newtonsoft.Json.Linq;
using Xunit;

namespace B2E.Tests
{
    /// <summary>
    /// The survey, target definition, recruitment request, organisation chart, evaluation form and calendar
    /// pop-ups, each as its opener asks for it, with what its answers post; and the API's refusals (its
    /// ApiResponse error shapes) reaching the page as the API's messages.
    /// </summary>
    public class B2EPerformanceOrganisationPopUpTests : B2EUiTests
    {
        /// <summary>
        /// Builds an error body shaped like the API's ApiResponse with Success false and code 500;
        /// the message is spliced in verbatim and fields is raw JSON for ValidationErrors, so the
        /// default gives a JSON null rather than a list.
        /// </summary>
        static string Refusal(string message, string fields = "null") =>
            "{\"Success\":false,\"Result\":null,\"Error\":{\"Code\":500,\"Message\":\"" + message + "\",\"Details\":null,\"ValidationErrors\":" + fields + "}}";

        /// <summary>
        /// Indexed names such as SurveyTestFormAnswerList[0].QuestionId let the MVC model binder
        /// rebuild the answer list; Tasty is the text later looked for in the forwarded body.
        /// </summary>
        static readonly Dictionary<string, string> Answers = new Dictionary<string, string> { { "SurveyTestForm.SurveyTestId", "5" }, { "SurveyTestForm.AssignmentId", "9" },
            { "SurveyTestForm.SurveyTestFormAnswerList[0].QuestionId", "705" }, { "SurveyTestForm.SurveyTestFormAnswerList[0].FreeTextArea", "Tasty" } };

        async Task<string> Page(string path)
        {
            var page = await ui.Client.GetAsync(path);
            Assert.True(page.StatusCode == HttpStatusCode.OK, path + " " + page.StatusCode + " " + ui.Log);
            return await page.Content.ReadAsStringAsync();
        }

        [Fact]
        public async Task SurveyCompletion_YesRunsTheFormsCompletionWhichPostsTheTypedAnswersNoOnlyCloses()
        {
            api.On("POST /api/v1/survey_test/form/complete", _ => (200, ""));
            await SignIn();

            var html = await Page("/SurveyTest/ConfirmCompleteSurveyTestPopUp");
            Assert.Contains("YouAreAboutToConfirmSurveyCompletion", html);
            Assert.Contains("ThereAreUnansweredQuestionsAreYouSureYouWantToCompleteSurvey", html);
            // Yes both closes the window and calls completeSurveyTest, while No only closes; the
            // post below makes the request completeSurveyTest would make.
            Assert.Contains("onclick=\"closeWindow(); completeSurveyTest();\">Yes<", html);
            Assert.Contains("onclick=\"closeWindow()\">No<", html);
            var answer = JObject.Parse(await (await ui.PostForm("/SurveyTest/CompleteSurveyTest", Answers)).Content.ReadAsStringAsync());

            Assert.True((bool)answer["IsSuccessful"], answer.ToString());
            // Single fails if the site called the endpoint twice or not at all; the forwarded body
            // keeps the list shape, so the typed text sits at index 0.
            var form = JObject.Parse(api.Requests.Single(r => r.PathAndQuery == "/api/v1/survey_test/form/complete").Body);
            Assert.Equal("Tasty", (string)form["SurveyTestFormAnswerList"][0]["FreeTextArea"]);
        }

        [Fact]
        public async Task ApiRefusals_ShowTheApisMessageAndTheFieldsMessages()
        {
            // Three refusal shapes: a 500 ApiResponse with only a message, a 400 ApiResponse with
            // one field error, and a bare JSON array of errors with no ApiResponse wrapper.
            api.On("POST /api/v1/survey_test/form/complete", _ => (500, Refusal("Mandatory questions are not answered: 705")));
            api.On("POST /api/v1/survey_test/form/save_answers", _ => (400, Refusal("The request is invalid.", "[{\"Field\":\"FreeTextArea\",\"Message\":\"'Free Text Area' must not be empty.\"}]")));
            api.On("DELETE /api/v1/recruitment/delete_request/31", _ => (400, "[{\"Code\":400,\"Message\":\"Unknown filter field: x\"}]"));
            await SignIn();

            var refused = JObject.Parse(await (await ui.PostForm("/SurveyTest/CompleteSurveyTest", Answers)).Content.ReadAsStringAsync());
            var invalid = JObject.Parse(await (await ui.PostForm("/SurveyTest/SaveSurveyTest", Answers)).Content.ReadAsStringAsync());
            var listed = await (await ui.PostForm("/Organisation/DeleteRecruitmentRequestAsync", new Dictionary<string, string> { { "recruitmentRequestId", "31" } })).Content.ReadAsStringAsync();

            Assert.Equal("Mandatory questions are not answered: 705", (string)refused["Message"]);
            // The API's message and each field error's message are joined with a newline, the
            // request message first and the FreeTextArea message after it.
            Assert.Equal("The request is invalid.\n'Free Text Area' must not be empty.", (string)invalid["Message"]);
            // The delete answers a page rather than JSON, and its ErrorDuringOperation text is
            // followed directly by the array entry's message.
            Assert.Contains("ErrorDuringOperationUnknown filter field: x", listed);
        }

        [Fact]
        public async Task TargetDefinesCompletion_ContinuePostsTheModelsValuesToSaveAndCompleteCancelOnlyCloses()
        {
            api.On("POST /api/v1/performance_employee/targets/save_and_confirm/8", _ => (200, ""));
            await SignIn();

            // The ids in the query become hidden fields of the confirmation form, which is why the
            // form is read back from the page rather than built here.
            var html = await Page("/Performance/ConfirmSaveAndCompleteTargetDefines?interimPeriodEmployeeId=8&returnTabIndex=1&returnButtonTabIndex=2");
            foreach (var text in new[] { "YouAreAboutToCompleteTargetDefines", "YouCantMakeAnyChangesOnTargetsAfterYouCompleteTargetDefines", "DoYouWantToContinue", "onclick=\"closeWindow()\">Cancel<" })
                Assert.Contains(text, html);
            Assert.Contains("action=\"/Performance/SaveAndCompleteTargetDefines\"", html);
            // Maps each hidden input's name to its value; an input without a value attribute gives
            // an empty string, and two inputs with the same name make ToDictionary throw.
            var form = Regex.Matches(html, "<input [^>]*type=\"hidden\"[^>]*>").Cast<Match>().ToDictionary(
                m => Regex.Match(m.Value, "name=\"([^\"]+)\"").Groups[1].Value, m => Regex.Match(m.Value, "value=\"([^\"]*)\"").Groups[1].Value);
            var done = await ui.PostForm("/Performance/SaveAndCompleteTargetDefines", form);

            Assert.Contains(api.Requests, r => r.Method == "POST" && r.PathAndQuery == "/api/v1/performance_employee/targets/save_and_confirm/8");
            // Success answers with a redirect whose Location keeps both tab indexes from the
            // opening query, 1 and 2, so the list reopens on the same tabs.
            Assert.Equal("/Performance/List?returnTabIndex=1&returnButtonTabIndex=2", done.Headers.Location.OriginalString);
        }

        [Fact]
        public async Task RecruitmentRequestDelete_DeletePostsTheRequestsIdToTheApisDelete()
        {
            api.On("DELETE /api/v1/recruitment/delete_request/31", _ => (200, ""));
            await SignIn();

            var html = await Page("/Organisation/DeleteRecruitmentRequest?recruitmentRequestId=31");
            foreach (var text in new[] { "YouAreAboutToDeleteRecruitmentRequest", "AreYouSureToDeleteRecruitmentRequest", "YouCantUndoThisProcess", "onclick=\"doDelete()\"", "function doDelete()" })
                Assert.Contains(text, html);
            Assert.Matches("action=\"/Organisation/DeleteRecruitmentRequestAsync\">\\s*<input type=\"hidden\" name=\"recruitmentRequestId\" value=\"31\"", html);
            var page = await ui.PostForm("/Organisation/DeleteRecruitmentRequestAsync", new Dictionary<string, string> { { "recruitmentRequestId", "31" } });

            Assert.Equal(HttpStatusCode.OK, page.StatusCode);
            Assert.Contains(api.Requests, r => r.Method == "DELETE" && r.PathAndQuery == "/api/v1/recruitment/delete_request/31");
        }

        [Fact]
        public async Task ChartWarnings_ShowTheirTextsAndOkay()
        {
            await SignIn();

            var chart = await Page("/Organisation/Chart");
            // Takes the URL the chart passes to HRPopup.Show for its BasePopup warning and decodes
            // HTML entities the view wrote into it, such as &amp; between query parameters, so it
            // can be requested as is.
            var warning = WebUtility.HtmlDecode(Regex.Match(chart, "HRPopup.Show\\(\"warning-popup\", '(/BasePopup/Warning[^']*)'").Groups[1].Value);
            Assert.Contains("HRPopup.Show(\"warning-popup\", '/Organisation/ChartFilterWarning'", chart);
            var filter = await Page("/Organisation/ChartFilterWarning");
            var failed = await Page(warning);

            Assert.Matches("<h5 class=\"modal-title\">Warning</h5>[\\s\\S]*OrgSchemeReturnMultipleResult[\\s\\S]*>Okay<", filter);
            Assert.Matches("<p>OrgSchemeCanNotBeDrawn</p>[\\s\\S]*>Okay<", failed);
        }

        [Fact]
        public async Task EvaluationPopUps_ShowTheEvaluatorsGradesAndTheOtherEmployeesScoresOrScales()
        {
            api.On("GET /api/v1/performance/evaluator_results", "{\"EvaluatorNameList\":[\"Ali Veli\",\"Zeynep Acar\"],\"PerformanceEvaluatedEmployee\":{\"NameSurname\":\"Levent Kaya\"," +
                "\"InterimPeriodName\":\"2026 H1\"},\"PerformanceResultTargetList\":[{\"GroupName\":\"Sales\",\"TargetNo\":1,\"Target\":\"Cut costs\",\"PerformanceResultEvaluatorList\":" +
                "[{\"Grade\":\"4\",\"Comment\":\"Well done\"},{\"Grade\":\"3\",\"Comment\":\"Late\"}]}]}");
            api.On("GET /api/v1/performance/target_based_evaluation_model", "{\"EmployeeTargetGroupDetailExplanation\":\"Cut costs by 10%\",\"IsScore\":false," +
                "\"ScaleList\":[{\"ScaleValue\":5,\"Explanation\":\"Excellent\"}],\"TargetBasedEvaluationResultList\":[{\"EvaluatedEmployeeNameSurname\":\"Mehmet Ay\",\"Score\":88,\"Scale\":5}]}");
            await SignIn();

            var results = await Page("/Performance/EvaluatorResultsPopUp?interimPeriodId=3&interimPeriodEmployeeId=7&evaluatedEmployeeId=9");
            var others = await Page("/Performance/TargetBasedEvaluationPopUp?employeeTargetDetailId=21&interimPeriodId=3&sequenceNo=1&targetGroupId=11");

            // The site builds the evaluator results query with a slash before the question mark,
            // and the exact path is pinned here.
            Assert.Contains("/api/v1/performance/evaluator_results/?interimPeriodId=3&interimPeriodEmployeeId=7&evaluatedEmployeeId=9", api.Requests.Select(r => r.PathAndQuery));
            Assert.Matches("Levent Kaya[\\s\\S]*2026 H1[\\s\\S]*EvaluatorResults[\\s\\S]*<th>Ali Veli</th>\\s*<th>Zeynep Acar</th>", results);
            Assert.Matches("<td>Sales</td>\\s*<td>1</td>\\s*<td>Cut costs</td>\\s*<td><span class=\"fw-600\">4</span><div>Well done</div></td>\\s*<td><span class=\"fw-600\">3</span><div>Late</div>", results);
            // IsScore false makes the row show the explanation of the scale whose ScaleValue
            // matches its Scale, 5 giving Excellent, in place of the score 88.
            Assert.Matches("Cut costs by 10%[\\s\\S]*EvaluationScale[\\s\\S]*<td>Mehmet Ay</td>\\s*<td>Excellent</td>", others);
            Assert.Contains(">Close<", results + others);
        }

        [Fact]
        public async Task CalendarTooltip_TheSchedulerAsksForTheEventUnderTheMouseWhichShowsItsKind()
        {
            api.On("GET /api/v1/scheduler/mine", "[{\"TypeName\":\"CvInterviewParticipantSchedulerEventModel\",\"Id\":\"6f1c2a9e-0000-4000-8000-000000000001\"," +
                "\"Title\":\"Interview with Ali Veli\",\"Description\":\"Room 4\",\"Start\":\"2027-01-11T10:00:00\",\"End\":\"2027-01-11T11:00:00\"}]");
            await SignIn();

            var calendar = await Page("/Scheduler/List");
            var tooltip = await Page("/Scheduler/EventTooltipContent?id=6f1c2a9e-0000-4000-8000-000000000001");

            // [^<]* keeps the match inside one script, tying the tooltip's content URL to the id
            // of the occurrence found by the hovered element's uid.
            Assert.Matches("jQuery\\(\"#scheduler\"\\)[\\s\\S]*\\$\\(\"#scheduler\"\\)\\.kendoTooltip\\(\\{[^<]*url: '/Scheduler/EventTooltipContent'[^<]*occurrenceByUid\\([^<]*\\)\\.id", calendar);
            Assert.Matches("Interview with Ali Veli[\\s\\S]*11\\.01\\.2027 10:00 - 11\\.01\\.2027 11:00[\\s\\S]*Room 4[\\s\\S]*ParticipationRecordForRecruitInterview", tooltip);
        }
    }
}
