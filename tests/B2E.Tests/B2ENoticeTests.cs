using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using Newtonsoft.Json.Linq;
using Xunit;

namespace B2E.Tests
{
    /// <summary>
    /// What the pages show of an answer: a notice's words (the message that a page hands to the site
    /// script's notification) and a dashboard survey's progress as the served stylesheet lays it out.
    /// </summary>
    public class B2ENoticeTests : B2EUiTests
    {
        [Fact]
        public async Task Notice_ATargetDeleteAndAnApiRefusalShowTheirMessageInTheNotice()
        {
            api.On("DELETE /api/v1/performance_employee_target_group_detail/22", _ => (200, ""));
            api.On("POST /api/v1/education/me/request_education", _ => (400, "{\"Message\":\"Training budget of the year is used up\"}"));
            await SignIn();

            // The pages hand the answer's Message to the notification as { message: ... } with its type.
            var delete = await (await ui.Client.GetAsync("/Performance/DeletePerformanceEmployeeTargetGroupDetailPopUp?employeeTargetGroupDetId=22&returnTabIndex=1")).Content.ReadAsStringAsync();
            var request = await (await ui.Client.GetAsync("/Education/RequestEducation")).Content.ReadAsStringAsync();
            Assert.Contains("notification.show({ message: result.Message }, \"success\")", delete);
            Assert.Matches(@"notification\.show\(\{\s*message: result\.Message\s*\},\s*""error""\)", request);
            var deleted = JObject.Parse(await (await ui.PostForm("/Performance/DeletePerformanceEmployeeTargetGroupDetail", new Dictionary<string, string> { { "employeeTargetGroupDetId", "22" } })).Content.ReadAsStringAsync());
            var refused = JObject.Parse(await (await ui.PostForm("/Education/RequestEducation", new Dictionary<string, string>
                { { "TypeId", "1" }, { "EducationCode", "E1" }, { "PlanRequestBegin", "01.02.2027" }, { "PlanRequestEnd", "03.02.2027" } })).Content.ReadAsStringAsync());
            Assert.False(string.IsNullOrWhiteSpace((string)deleted["Message"]));
            Assert.Contains("Training budget of the year is used up", (string)refused["Message"]);

            // The site script's notification writes that message in each type's notice, and a plain text as it is.
            var script = await (await ui.Client.GetAsync("/js/site.js")).Content.ReadAsStringAsync();
            var options = Regex.Match(script, @"kendoNotification\((.*?)\)\.data\(""kendoNotification""\)", RegexOptions.Singleline).Groups[1].Value;
            foreach (var type in new[] { "success", "error", "warning" }) Assert.Contains("\"" + type + "\"", options);
            Assert.StartsWith("{ templates:", options);
            Assert.Contains("template: \"#= data.message || data.content #\"", options);
        }

        [Fact]
        public async Task Dashboard_ASurveysProgressReadsAnsweredBeforeTotal()
        {
            api.On("GET /api/v1/setting_service/all", "[{\"Name\":\"ShowAssignedSurveysOnB2e\",\"Value\":\"Show\"}]");
            api.On("GET /api/v1/b2edashboard/survey", "[{\"SurveyTestId\":3,\"AssignmentId\":9,\"TotalQuestion\":10,\"AnsweredQuestion\":4,\"ProgressRate\":40,\"AnswerStatus\":1,\"Name\":\"Canteen survey\"}]");
            await SignIn("{\"Leave\":{\"B2EAbsenceInfo\":{}},\"Survey\":{\"WidgetVisible\":true}}");

            // The row writes the total first, then the answered count with its slash: 10 and 4/ for 4 of 10.
            var page = await (await ui.Client.GetAsync("/Home/Default")).Content.ReadAsStringAsync();
            var survey = JObject.Parse(await (await ui.PostForm("/Home/_GetSurveyList", new Dictionary<string, string>())).Content.ReadAsStringAsync())["Data"][0];
            Assert.Contains("<span class=\"progress-total\">#:TotalQuestion#</span><span class=\"progress-done\">#:AnsweredQuestion#/</span>", page);
            Assert.Equal((10, 4), ((int)survey["TotalQuestion"], (int)survey["AnsweredQuestion"]));

            // The served stylesheet puts the answered count before the total, so the row reads 4/10.
            var css = Regex.Replace(await (await ui.Client.GetAsync("/css/site.css")).Content.ReadAsStringAsync(), @"/\*.*?\*/", "", RegexOptions.Singleline);
            Assert.Matches(@"(^|\n)\.progress-done\s*\{\s*float:\s*left;\s*\}", css);
        }
    }
}
