/*
 * These tests check the performance evaluation form. They first check that its score boxes' inline
 * handlers match globals defined in site.js. They then check that a score typed with a comma
 * reaches the back end as a decimal through the score calculation and through Save and
 * ConfirmAndSend. Each test primes the fake api with the profile card and the evaluation form for
 * employee 7, signs in and opens the form with a mode number. For the save buttons, the fields are
 * collected the way the button's script would send them: from the form its selector names,
 * skipping disabled inputs. The test then checks which values the back end recorded.
 */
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
    /// The evaluation form's score boxes: each calls the site script's key handler with the form's
    /// MaxScore, and the score it keeps reaches the API's score calculation; Save and ConfirmAndSend
    /// post the form's fields.
    /// </summary>
    public class B2EEvaluationTests : B2EUiTests
    {
        /// <summary>
        /// The inline handlers call numbersOnly with the form's MaxScore of 100, and onkeyup also
        /// passes dec. Both must therefore exist as window globals in site.js, or the handlers fail
        /// in the browser.
        /// </summary>
        [Fact]
        public async Task EvaluationForm_ScoreBoxesKeyHandlerIsDefinedAndADecimalGroupScoreReachesTheApi()
        {
            api.On("GET /api/v1/employees/employee_profile_card/7", "{\"FullName\":\"Levent Kaya\"}");
            api.On("GET /api/v1/performance/performance_evaluation_form/7", "{\"PerformanceEmployee\":{\"InterimPeriodEmployeeId\":7},\"EmployeeEvaluation\":{}," +
                "\"EvaluatedEvaluation\":{},\"MainPeriod\":{\"MainPeriodId\":1},\"ScoreScale\":true,\"MaxScore\":100,\"GeneralScoring\":true,\"ScaleList\":[]," +
                "\"EvaluatorEvaluationList\":[],\"EvaluationFormTargetGroupList\":[{\"EmployeeTargetGroupId\":11,\"TargetGroup\":{\"TargetGroup\":{\"Name\":\"Sales targets\"}},\"EvaluationFormTargetGroupDetailList\":[]}]," +
                "\"EvaluationFormTargetGroupEvaluationList\":[{\"TargetGroupEvaluation\":{},\"TargetDetailEvaluationList\":[],\"EmployeeTargetDetailEvaluationList\":[]}]}");
            // The fake calculation answers 75.5. The test only checks that the UI reports success
            // and what it forwarded.
            api.On("POST /api/v1/performance/calculate_target_group_based_performance_score_for_score", _ => (200, "75.5"));
            await SignIn();

            // mode 42 (UpdateEmployee) shows the general score box too.
            var html = await (await ui.Client.GetAsync("/Performance/EvaluationForm?interimPeriodEmployeeId=7&evaluatedEmployeeId=7&mode=42")).Content.ReadAsStringAsync();
            var script = await (await ui.Client.GetAsync("/js/site.js")).Content.ReadAsStringAsync();
            Assert.Contains("onkeypress=\"return numbersOnly(this, event, 100);\"", html);
            Assert.Contains("onkeyup=\"numbersOnly(this, event, 100, dec);\"", html);
            Assert.Contains("window.numbersOnly = function", script);
            Assert.Contains("window.dec = ", script);
            // The score is typed as "75,5"; the API receiving 75.5 shows the UI reads a comma as
            // the decimal separator.
            var answer = JObject.Parse(await (await ui.PostForm("/Performance/CalculateTargetGroupBasedPerformanceScoreForScore",
                new Dictionary<string, string> { { "EvaluationFormTargetGroupEvaluationList[0].TargetGroupEvaluation.Score", "75,5" } })).Content.ReadAsStringAsync());

            Assert.True((bool)answer["IsSuccessful"], answer.ToString());
            // The call is found by its path prefix, so a trailing slash does not matter. Single
            // also fails if the calculation was called more than once.
            var form = JObject.Parse(api.Requests.Single(r => r.PathAndQuery.StartsWith("/api/v1/performance/calculate_target_group_based")).Body);
            Assert.Equal(75.5, (double)form["EvaluationFormTargetGroupEvaluationList"][0]["TargetGroupEvaluation"]["Score"]);
        }

        /// <summary>A first evaluator opens a scaled form whose target the employee has not rated.</summary>
        [Fact]
        public async Task EvaluationForm_TargetTheEmployeeHasNotRatedIsShown()
        {
            api.On("GET /api/v1/employees/employee_profile_card/7", "{\"FullName\":\"Levent Kaya\"}");
            // The scaled form has one target detail whose evaluator entry exists while
            // EmployeeTargetDetailEvaluationList is empty. The page must still render with a
            // success status and show the target's explanation.
            api.On("GET /api/v1/performance/performance_evaluation_form/7", "{\"PerformanceEmployee\":{\"InterimPeriodEmployeeId\":7},\"EmployeeEvaluation\":{},\"EvaluatedEvaluation\":{}," +
                "\"MainPeriod\":{\"MainPeriodId\":1},\"MaxScore\":100,\"ScaleList\":[{\"Text\":\"Good\",\"Value\":\"1\"}],\"EvaluatorEvaluationList\":[],\"EvaluationFormTargetGroupList\":[" +
                "{\"EmployeeTargetGroupId\":11,\"TargetGroup\":{\"TargetGroup\":{\"Name\":\"Sales\"}},\"EvaluationFormTargetGroupDetailList\":[{\"EmployeeTargetGroupDetId\":5,\"Explanation\":\"Sell more\"}]}]," +
                "\"EvaluationFormTargetGroupEvaluationList\":[{\"TargetGroupEvaluation\":{},\"TargetDetailEvaluationList\":[{}],\"EmployeeTargetDetailEvaluationList\":[]}]}");
            await SignIn();

            var answer = await ui.Client.GetAsync("/Performance/EvaluationForm?interimPeriodEmployeeId=7&evaluatedEmployeeId=7&mode=28");

            Assert.True(answer.IsSuccessStatusCode, (int)answer.StatusCode + " " + ui.Log);
            Assert.Contains("Sell more", await answer.Content.ReadAsStringAsync());
        }

        [Fact]
        public async Task EvaluationForm_SaveAndConfirmAndSendPostTheFieldsOfTheFormOnThePage()
        {
            api.On("GET /api/v1/employees/employee_profile_card/7", "{\"FullName\":\"Levent Kaya\"}");
            // Two target groups, each with an empty evaluation, so the second group's score is
            // never filled in.
            api.On("GET /api/v1/performance/performance_evaluation_form/7", "{\"PerformanceEmployee\":{\"InterimPeriodEmployeeId\":7},\"EmployeeEvaluation\":{},\"EvaluatedEvaluation\":{}," +
                "\"MainPeriod\":{\"MainPeriodId\":1},\"ScoreScale\":true,\"MaxScore\":100,\"ScaleList\":[],\"EvaluatorEvaluationList\":[],\"EvaluationFormTargetGroupList\":[" +
                "{\"EmployeeTargetGroupId\":11,\"TargetGroup\":{\"TargetGroup\":{\"Name\":\"Sales\"}},\"EvaluationFormTargetGroupDetailList\":[]}," +
                "{\"EmployeeTargetGroupId\":12,\"TargetGroup\":{\"TargetGroup\":{\"Name\":\"Team work\"}},\"EvaluationFormTargetGroupDetailList\":[]}],\"EvaluationFormTargetGroupEvaluationList\":[" +
                "{\"TargetGroupEvaluation\":{},\"TargetDetailEvaluationList\":[],\"EmployeeTargetDetailEvaluationList\":[]},{\"TargetGroupEvaluation\":{},\"TargetDetailEvaluationList\":[],\"EmployeeTargetDetailEvaluationList\":[]}]}");
            api.On("POST /api/v1/performance/save_evaluations", _ => (200, ""));
            api.On("POST /api/v1/performance/save_and_confirm_evaluations", _ => (200, ""));
            await SignIn();

            // mode 28 (GeneralManager) shows Save and ConfirmAndSend.
            var html = await (await ui.Client.GetAsync("/Performance/EvaluationForm?interimPeriodEmployeeId=7&evaluatedEmployeeId=7&mode=28")).Content.ReadAsStringAsync();
            // Each button posts to its own route, so Single below finds exactly one request per
            // pass.
            foreach (var (action, route) in new[] { ("SaveEvaluations", "save_evaluations"), ("SaveAndConfirmEvaluations", "save_and_confirm_evaluations") })
            {
                // What the button's script serializes: the enabled inputs of the form its selector names.
                var id = Regex.Match(html, "url: '/Performance/" + action + @"',\s*type: 'POST',\s*data: \$\('#([\w-]+)'\)\.serialize\(\)").Groups[1].Value;
                var form = Regex.Match(html, "<form[^>]* id=\"" + id + "\"[^>]*>(.*?)</form>", RegexOptions.Singleline);
                Assert.True(form.Success, "no form #" + id + " in " + html);
                string Attr(string tag, string name) => WebUtility.HtmlDecode(Regex.Match(tag, " " + name + "=\"([^\"]*)\"").Groups[1].Value);
                // Disabled inputs are left out because jQuery's serialize skips them. Two inputs
                // with the same name would make ToDictionary throw.
                var fields = Regex.Matches(form.Groups[1].Value, "<input [^>]*>").Select(m => m.Value).Where(i => !i.Contains("disabled=")).ToDictionary(i => Attr(i, "name"), i => Attr(i, "value"));
                fields["EvaluationFormTargetGroupEvaluationList[0].TargetGroupEvaluation.Score"] = "75,5";

                var answer = JObject.Parse(await (await ui.PostForm("/Performance/" + action, fields)).Content.ReadAsStringAsync());

                Assert.True((bool)answer["IsSuccessful"], answer.ToString());
                // The UI is expected to call these routes with a trailing slash.
                var sent = JObject.Parse(api.Requests.Single(r => r.PathAndQuery == "/api/v1/performance/" + route + "/").Body);
                Assert.Equal(7, (int)sent["PerformanceEmployee"]["InterimPeriodEmployeeId"]);
                // The first group's typed "75,5" arrives as 75.5. The second group's empty score
                // arrives as null, not 0.
                Assert.Equal(new double?[] { 75.5, null }, sent["EvaluationFormTargetGroupEvaluationList"].Select(e => (double?)e["TargetGroupEvaluation"]["Score"]).ToArray());
            }
        }
    }
}
