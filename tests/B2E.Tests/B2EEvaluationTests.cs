using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Newtonsoft.Json.Linq;
using Xunit;

namespace B2E.Tests
{
    /// <summary>
    /// The evaluation form's score boxes: each calls the site script's key handler with the form's
    /// MaxScore, and the score it keeps reaches the API's score calculation.
    /// </summary>
    public class B2EEvaluationTests : B2EUiTests
    {
        [Fact]
        public async Task EvaluationForm_ScoreBoxesKeyHandlerIsDefinedAndADecimalGroupScoreReachesTheApi()
        {
            api.On("GET /api/v1/employees/employee_profile_card/7", "{\"FullName\":\"Levent Kaya\"}");
            api.On("GET /api/v1/performance/performance_evaluation_form/7", "{\"PerformanceEmployee\":{\"InterimPeriodEmployeeId\":7},\"EmployeeEvaluation\":{}," +
                "\"EvaluatedEvaluation\":{},\"MainPeriod\":{\"MainPeriodId\":1},\"ScoreScale\":true,\"MaxScore\":100,\"GeneralScoring\":true,\"ScaleList\":[]," +
                "\"EvaluatorEvaluationList\":[],\"EvaluationFormTargetGroupList\":[{\"EmployeeTargetGroupId\":11,\"TargetGroup\":{\"TargetGroup\":{\"Name\":\"Sales targets\"}},\"EvaluationFormTargetGroupDetailList\":[]}]," +
                "\"EvaluationFormTargetGroupEvaluationList\":[{\"TargetGroupEvaluation\":{},\"TargetDetailEvaluationList\":[],\"EmployeeTargetDetailEvaluationList\":[]}]}");
            api.On("POST /api/v1/performance/calculate_target_group_based_performance_score_for_score", _ => (200, "75.5"));
            await SignIn();

            // mode 42 (UpdateEmployee) shows the general score box too.
            var html = await (await ui.Client.GetAsync("/Performance/EvaluationForm?interimPeriodEmployeeId=7&evaluatedEmployeeId=7&mode=42")).Content.ReadAsStringAsync();
            var script = await (await ui.Client.GetAsync("/js/site.js")).Content.ReadAsStringAsync();
            Assert.Contains("onkeypress=\"return numbersOnly(this, event, 100);\"", html);
            Assert.Contains("onkeyup=\"numbersOnly(this, event, 100, dec);\"", html);
            Assert.Contains("window.numbersOnly = function", script);
            Assert.Contains("window.dec = ", script);
            var answer = JObject.Parse(await (await ui.PostForm("/Performance/CalculateTargetGroupBasedPerformanceScoreForScore",
                new Dictionary<string, string> { { "EvaluationFormTargetGroupEvaluationList[0].TargetGroupEvaluation.Score", "75,5" } })).Content.ReadAsStringAsync());

            Assert.True((bool)answer["IsSuccessful"], answer.ToString());
            var form = JObject.Parse(api.Requests.Single(r => r.PathAndQuery.StartsWith("/api/v1/performance/calculate_target_group_based")).Body);
            Assert.Equal(75.5, (double)form["EvaluationFormTargetGroupEvaluationList"][0]["TargetGroupEvaluation"]["Score"]);
        }
    }
}
