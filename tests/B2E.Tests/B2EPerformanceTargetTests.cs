/*
 * Opens the add, edit and delete pop-ups for a target group's detail, fills their inputs as a user
 * would, posts them back through ui.PostForm, and checks the bodies the site forwarded to the API.
 * Fields reads the pop-up's Performance-prefixed inputs into a dictionary that tests change before
 * posting, so the form round-trips without the test naming every hidden field. The constructor's
 * answer on condition operations holds for all tests unless one registers its own. Two further
 * tests check the served stylesheet's icon rules and how a comma-decimal realization value is
 * forwarded.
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
    /// The target definition form's pop-ups of a target group's detail: each answers the form of the
    /// detail's object type, and the fields it carries, as the user fills them, reach the API on save.
    /// </summary>
    public class B2EPerformanceTargetTests : B2EUiTests
    {
        public B2EPerformanceTargetTests()
        {
            // Answers, for every test, whether condition operations are allowed on group 11; the
            // condition test registers true again for its own pop-up.
            api.On("GET /api/v1/performance/is_condition_operations_allowed_by_employee_target_group_id/11", "false");
        }

        /// <summary>The pop-up's form fields (name and value) as the page carries them.</summary>
        static Dictionary<string, string> Fields(string html) => Regex.Matches(html, "<input [^>]*>").Cast<Match>()
            .Select(m => (Name: Regex.Match(m.Value, "\\sname=\"([^\"]+)\"").Groups[1].Value, Value: Regex.Match(m.Value, "\\svalue=\"([^\"]*)\"").Groups[1].Value))
            .Where(f => f.Name.StartsWith("Performance")).ToDictionary(f => WebUtility.HtmlDecode(f.Name), f => WebUtility.HtmlDecode(f.Value));

        [Fact]
        public async Task AddDetail_TheTargetFormOfThePopUpSavesTheTargetWithItsValues()
        {
            api.On("GET /api/v1/performance_employee_target_scale/default_list", "[{\"ScaleValue\":1,\"MainExplanation\":\"Poor\"},{\"ScaleValue\":5,\"MainExplanation\":\"Excellent\"}]");
            api.On("GET /api/v1/performance/validate_performance_employee_target_group_weight", "\"\"");
            // The 201 body 5 is read as the new detail's id, which the condition test expects back
            // as TargetGroupDetailId.
            api.On("POST /api/v1/performance_employee_target_group_detail/add_and_get_id", _ => (201, "5"));
            api.On("POST /api/v1/performance_employee_target_scale/save_list", _ => (200, ""));
            await SignIn();

            var page = await ui.Client.GetAsync("/Performance/AddPerformanceEmployeeTargetGroupDetailPopUp?employeeTargetGroupCode=11&returnTabIndex=1");
            var form = Fields(await page.Content.ReadAsStringAsync());
            Assert.Equal(HttpStatusCode.OK, page.StatusCode);
            // Only the typed fields change; every other field, including the object type, goes
            // back as the pop-up served it.
            form["PerformanceEmployeeTargetGroupDetail.ObjectValue"] = "Cut costs by 10%";
            form["PerformanceEmployeeTargetGroupDetail.Weight"] = "40";
            form["PerformanceEmployeeTargetScaleList[1].Explanation"] = "Ten percent or more";
            var answer = JObject.Parse(await (await ui.PostForm("/Performance/AddPerformanceEmployeeTargetGroupDetail", form)).Content.ReadAsStringAsync());

            Assert.True((bool)answer["IsSuccessful"], answer.ToString());
            var detail = JObject.Parse(api.Requests.Single(r => r.PathAndQuery.EndsWith("/add_and_get_id")).Body);
            // ObjectType comes from a served field and group code 11 from the opening query,
            // neither typed here.
            Assert.Equal(12, (int)detail["ObjectType"]);
            Assert.Equal(11, (int)detail["EmployeeTargetGroupCode"]);
            Assert.Equal("Cut costs by 10%", (string)detail["ObjectValue"]);
            Assert.Equal(40, (double)detail["Weight"]);
            var scales = JArray.Parse(api.Requests.Single(r => r.PathAndQuery.StartsWith("/api/v1/performance_employee_target_scale/save_list")).Body);
            // Index 1 is the second default scale, ScaleValue 5, so the explanation typed at [1]
            // must land on the scale with value 5.
            Assert.Equal("Ten percent or more", (string)scales.Single(s => (int)s["ScaleValue"] == 5)["Explanation"]);
        }

        [Fact]
        public async Task EditDetail_ThePopUpShowsTheRecordedTargetAndSavesItsChanges()
        {
            // The record stores InternalObjectType 12, and the update below must carry it as
            // ObjectType 12.
            api.On("GET /api/v1/performance_employee_target_group_detail/21", "{\"EmployeeTargetGroupDetId\":21,\"EmployeeTargetGroupCode\":11,\"InternalObjectType\":12," +
                "\"ObjectValue\":\"Cut costs by 10%\",\"Explanation\":\"Travel\",\"SequenceNo\":1,\"Weight\":40,\"DisplayOption\":3}");
            api.On("GET /api/v1/performance_employee_target_scale", "[]");
            api.On("GET /api/v1/performance/validate_performance_employee_target_group_weight", "\"\"");
            api.On("POST /api/v1/performance_employee_target_group_detail/update", _ => (200, ""));
            await SignIn();

            var html = await (await ui.Client.GetAsync("/Performance/EditPerformanceEmployeeTargetGroupDetailPopUp?employeeTargetGroupDetId=21&employeeTargetGroupCode=11&returnTabIndex=1")).Content.ReadAsStringAsync();
            var form = Fields(html);
            Assert.Contains("var mode = \"edit\"", html);
            Assert.Equal("Cut costs by 10%", form["PerformanceEmployeeTargetGroupDetail.ObjectValue"]);
            form["PerformanceEmployeeTargetGroupDetail.Weight"] = "60";
            var answer = JObject.Parse(await (await ui.PostForm("/Performance/EditPerformanceEmployeeTargetGroupDetail", form)).Content.ReadAsStringAsync());

            Assert.True((bool)answer["IsSuccessful"], answer.ToString());
            // EndsWith picks out the update call alone among the pop-up's GETs and the weight
            // validation.
            var detail = JObject.Parse(api.Requests.Single(r => r.PathAndQuery.EndsWith("/update")).Body);
            Assert.Equal(21, (int)detail["EmployeeTargetGroupDetId"]);
            Assert.Equal(12, (int)detail["ObjectType"]);
            Assert.Equal("Cut costs by 10%", (string)detail["ObjectValue"]);
            Assert.Equal(60, (double)detail["Weight"]);
        }

        [Fact]
        public async Task AddDetail_AConditionAddedInThePopUpReachesTheApiWithTheDetail()
        {
            api.On("GET /api/v1/performance/is_condition_operations_allowed_by_employee_target_group_id/11", "true");
            api.On("GET /api/v1/performance_employee_target_scale/default_list", "[]");
            api.On("GET /api/v1/performance/validate_performance_employee_target_group_weight", "\"\"");
            api.On("POST /api/v1/performance_employee_target_group_detail_condition/validate/11", _ => (200, ""));
            api.On("POST /api/v1/performance_employee_target_group_detail/add_and_get_id", _ => (201, "5"));
            api.On("POST /api/v1/performance_employee_target_group_detail_condition/save_or_update_list", _ => (200, ""));
            await SignIn();

            var html = await (await ui.Client.GetAsync("/Performance/AddPerformanceEmployeeTargetGroupDetailPopUp?employeeTargetGroupCode=11&returnTabIndex=1")).Content.ReadAsStringAsync();
            Assert.Contains("let conditions = [];", html);
            Assert.Contains("<div id=\"condition-rows\"></div>", html);
            Assert.Contains("onclick=\"appendDefaultCondition()\"", html);
            // Fields keeps only Performance-prefixed inputs, so the condition row a user would add
            // through appendDefaultCondition is written in by hand under its indexed names.
            var form = Fields(html);
            form["PerformanceEmployeeTargetGroupDetail.ObjectValue"] = "Cut costs by 10%";
            form["RealizationConditionList[0].Id"] = "0";
            form["RealizationConditionList[0].Operator"] = "2";
            form["RealizationConditionList[0].RealizationValue"] = "10";
            form["RealizationConditionList[0].EvaluationScore"] = "4";
            var answer = JObject.Parse(await (await ui.PostForm("/Performance/AddPerformanceEmployeeTargetGroupDetail", form)).Content.ReadAsStringAsync());

            Assert.True((bool)answer["IsSuccessful"], answer.ToString());
            // Single on the array requires exactly one condition, carrying the id 5 returned by
            // add_and_get_id.
            var condition = JArray.Parse(api.Requests.Single(r => r.PathAndQuery.EndsWith("/save_or_update_list")).Body).Single();
            Assert.Equal(5, (int)condition["TargetGroupDetailId"]);
            Assert.Equal(2, (int)condition["Operator"]);
            Assert.Equal(10, (double)condition["RealizationValue"]);
            Assert.Equal(4, (double)condition["EvaluationScore"]);
        }

        [Fact]
        public async Task DeleteDetail_ThePopUpsDeleteRunsItsDoDeleteWhichDeletesTheTargetOnTheApi()
        {
            api.On("DELETE /api/v1/performance_employee_target_group_detail/22", _ => (200, ""));
            await SignIn();

            var html = await (await ui.Client.GetAsync("/Performance/DeletePerformanceEmployeeTargetGroupDetailPopUp?employeeTargetGroupDetId=22&returnTabIndex=1")).Content.ReadAsStringAsync();
            Assert.Matches("<button [^>]*confirm-delete-yes[^>]* onclick=\"doDelete\\(\\)\">", html);
            Assert.Contains("function doDelete()", html);
            Assert.Contains("data: { employeeTargetGroupDetId: 22}", html);
            var answer = JObject.Parse(await (await ui.PostForm("/Performance/DeletePerformanceEmployeeTargetGroupDetail", new Dictionary<string, string> { { "employeeTargetGroupDetId", "22" } })).Content.ReadAsStringAsync());

            Assert.True((bool)answer["IsSuccessful"], answer.ToString());
            Assert.Contains(api.Requests, r => r.Method == "DELETE" && r.PathAndQuery == "/api/v1/performance_employee_target_group_detail/22");
        }

        /// <summary>
        /// The views write icons as &lt;i class="logo-…" /&gt;, which HTML leaves open, so the target groups
        /// after the first AddNew lie inside an icon element: the served stylesheet sizes an icon's
        /// ::before only, never the element.
        /// </summary>
        [Fact]
        public async Task DefineTargetForm_TheStylesheetSizesAnIconsMarkNotTheIconThatHoldsWhatFollows()
        {
            // Strips comments first, lazily and across lines, so a brace or selector inside a
            // comment cannot form or split a rule.
            var css = Regex.Replace(await (await ui.Client.GetAsync("/css/site.css")).Content.ReadAsStringAsync(), @"/\*.*?\*/", "", RegexOptions.Singleline);
            // Keeps rules whose selector names a logo- or teltevex- class and whose body sets
            // width or height; requiring a start, space or semicolon before the property keeps
            // line-height or max-width out.
            var sized = Regex.Matches(css, @"([^{}]+)\{([^}]*)\}").Cast<Match>()
                .Where(r => Regex.IsMatch(r.Groups[1].Value, "logo-|teltevex-") && Regex.IsMatch(r.Groups[2].Value, @"(^|[\s;])(width|height)\s*:")).ToList();

            Assert.NotEmpty(sized);
            // Every comma-separated selector of such a rule must end in ::before; NotEmpty above
            // stops this from passing on no rules at all.
            Assert.All(sized.SelectMany(r => r.Groups[1].Value.Split(',')), selector => Assert.EndsWith("::before", selector.Trim()));
        }

        [Fact]
        public async Task RealizationScore_AFractionalValueReachesTheApiAsANumberItReads()
        {
            api.On("GET /api/v1/performance_employee_target_group_detail_condition/get_evaluation_score_by_realization_value", "80");
            await SignIn();

            // The value is typed with a comma as decimal separator, 2,5, and must reach the API as
            // 2.5.
            var answer = JObject.Parse(await (await ui.Client.GetAsync("/Performance/GetEvaluationScoreByRealizationValue?employeeTargetGroupDetId=5&realizationValue=2,5")).Content.ReadAsStringAsync());

            Assert.True((bool)answer["IsSuccessful"], answer.ToString());
            Assert.Contains(api.Requests, r => r.PathAndQuery.EndsWith("realizationValue=2.5"));
        }
    }
}
