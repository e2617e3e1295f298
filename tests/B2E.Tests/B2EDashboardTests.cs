using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Newtonsoft.Json.Linq;
using ObreVio.Objects.Enums;
using Xunit;

namespace B2E.Tests
{
    /// <summary>
    /// The web UI started as a program against the fake API, signed in: the dashboard's parts as the
    /// settings and the session's view data switch them.
    /// </summary>
    public class B2EDashboardTests : B2EUiTests
    {
        [Fact]
        public async Task Dashboard_ShowsAbsencesHappyDaysAdvertisementsAndSurveysAsTheirSwitchesSay()
        {
            // The program reads the settings at its first login and keeps them: the happy days' setting says DoNotShow
            // (its name as the settings helper reads it), the surveys' says Show.
            api.On("GET /api/v1/setting_service/all", "[{\"Name\":\"ShowHappyDaysOnB2e\",\"Value\":\"" + B2EViewOptionEnum.DoNotShow + "\"}," +
                "{\"Name\":\"ShowAssignedSurveysOnB2e\",\"Value\":\"" + B2EViewOptionEnum.Show + "\"}]");
            const string on = "{\"Leave\":{\"B2EAbsenceInfo\":{},\"AbsentEmployeesWidgetVisible\":true},\"Advertisement\":{\"WidgetVisible\":true},\"Survey\":{\"WidgetVisible\":true}}";
            await SignIn(on);

            var page = await (await ui.Client.GetAsync("/Home/Default")).Content.ReadAsStringAsync();

            foreach (var part in new[] { "listViewAbsentEmployee", "listViewAdversitement", "listViewSurvey" })
                Assert.Contains("<tbody id=\"" + part + "\"></tbody>", page);
            Assert.DoesNotContain("listViewBirthday", page);
            // A survey the API reports half answered shows its progress and the link to its form; an answered one the done mark.
            Assert.Contains("# if (AnswerStatus != " + (int)SurveyAnswerStatusEnum.AnswerCompleted + ") { #", page);
            Assert.Contains("# if (AnswerStatus == " + (int)SurveyAnswerStatusEnum.HalfAnswered + ") { #", page);

            // With the view data's flags off the parts they switch are gone.
            await SignIn(on.Replace("true", "false"));
            page = await (await ui.Client.GetAsync("/Home/Default")).Content.ReadAsStringAsync();

            foreach (var part in new[] { "listViewAbsentEmployee", "listViewAdversitement", "listViewSurvey" })
                Assert.DoesNotContain(part, page);
        }

        /// <summary>An absence taken on one day with neither days, hours nor minutes recorded is listed with its minute text.</summary>
        [Fact]
        public async Task Dashboard_AbsentEmployeeWithoutMinutesIsListed()
        {
            api.On("GET /api/v1/b2edashboard/absent_employee/1", "[{\"FullName\":\"Levent Kaya\",\"RealisationBeginDate\":\"2026-11-10T00:00:00\",\"RealisationBackToWorkDate\":\"2026-11-10T00:00:00\"}]");
            await SignIn();

            var answer = await ui.PostForm("/Home/_GetAbsentEmployeeList?durationType=1", new Dictionary<string, string> { { "sort", "" } });

            Assert.True(answer.IsSuccessStatusCode, (int)answer.StatusCode + " " + ui.Log);
            Assert.Equal("10.11.2026, 0 dakika", (string)JObject.Parse(await answer.Content.ReadAsStringAsync())["Data"][0]["Description"]);
        }

        [Fact]
        public async Task Dashboard_SurveyLinksOpenTheirAssignmentsForms()
        {
            api.On("GET /api/v1/b2edashboard/survey", "[" + string.Join(",", Enumerable.Range(1, 50).Select(i => "{\"SurveyTestId\":5,\"AssignmentId\":" + i + "}")) + "]");
            api.On("GET /api/v1/survey_test/form", "{\"SurveyTestId\":5,\"SurveyTestHeader\":\"Canteen survey\",\"QuestionList\":[],\"PreviousAnswerList\":[]}");
            await SignIn("{\"Survey\":{\"WidgetVisible\":true}}");
            var rows = JObject.Parse(await (await ui.PostForm("/Home/_GetSurveyList", new Dictionary<string, string> { { "sort", "" } })).Content.ReadAsStringAsync())["Data"];

            // The dashboard's openSurveyTestForm puts the encrypted ids into the address as they are.
            foreach (var row in rows)
                await ui.Client.GetAsync("/SurveyTest/List?encryptedSurveyTestId=" + row["EncryptedSurveyTestId"] + "&encryptedAssignmentId=" + row["EncryptedAssignmentId"]);

            Assert.Equal(Enumerable.Range(1, 50).Select(i => "/api/v1/survey_test/form?surveyTestId=5&assignmentId=" + i),
                api.Requests.Where(r => r.PathAndQuery.StartsWith("/api/v1/survey_test/form")).Select(r => r.PathAndQuery));
        }

        [Fact]
        public async Task Logo_WithoutAStoredLogoTheBundledOneIsServed()
        {
            api.On("GET /api/v1/b2edashboard/b2e_logo", "\"\"");
            await SignIn();

            var logo = await ui.Client.GetAsync("/Home/GetB2ELogo");

            Assert.Equal(System.Net.HttpStatusCode.OK, logo.StatusCode);
        }
    }
}
