using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using Newtonsoft.Json.Linq;
using Xunit;

namespace B2E.Tests
{
    /// <summary>
    /// The team education request pop-up: its team filter (the MyTeamFilter partial) and the filter post
    /// that its script sends through the Employee controller to the API; the team's requests tab.
    /// </summary>
    public class B2ETeamEducationRequestTests : B2EUiTests
    {
        [Fact]
        public async Task TeamRequestPopUp_ShowsTheTeamFilterWhoseValuesReachTheApi()
        {
            api.On("GET /api/v1/employees/myteam_member_with_organizational_info", body => (200, body.Contains("\"DepartmentCode\":\"IT\"")
                ? "{\"Items\":[{\"EmployeeId\":102,\"NameSurname\":\"Zeynep Acar\",\"DepartmentCode\":\"IT\"}],\"TotalCount\":1}"
                : "{\"Items\":[],\"TotalCount\":0}"));
            await SignIn();

            // The pop-up renders with the six organisation boxes that its doFilter reads and cleanFilter clears,
            // each read from its organisation lookup, the #filter toggle and the Filter and clean actions.
            var popUp = await ui.Client.GetAsync("/Education/RequestEducationForMyTeam");
            var html = await popUp.Content.ReadAsStringAsync();
            Assert.True(popUp.StatusCode == HttpStatusCode.OK, (int)popUp.StatusCode + " " + ui.Log);
            foreach (var box in new[] { "MainRegion", "SubRegion", "Section", "Department", "Unit", "Position" })
                Assert.Matches("jQuery\\(\"#EducationSubRequestFilter_" + box + "Code\"\\)\\.kendoComboBox\\(\\{[^<]*\"url\":\"/Organisation/" + box + "LookUp\"", html);
            Assert.Contains("id=\"filter\"", html);
            Assert.Contains("\"click\":sendFilter", html);
            Assert.Contains("onclick=\"cleanFilter();\"", html);

            // What doFilter posts with Department chosen: the team of that department comes back from the API.
            var filter = new JObject(new[] { "MainRegion", "SubRegion", "Section", "Department", "Unit", "Position" }
                .Select(box => new JProperty(box + "Code", box == "Department" ? "IT" : ""))).ToString();
            var team = JObject.Parse(await (await ui.Client.PostAsync("/Employee/FilterMyTeamWithOrganizationalInfo",
                new StringContent(filter, Encoding.UTF8, "application/json"))).Content.ReadAsStringAsync());
            Assert.Equal("Zeynep Acar", (string)team["Data"].Single()["NameSurname"]);
        }

        [Fact]
        public async Task TeamRequestsTab_RendersItsGridWithItsDataSource()
        {
            await SignIn();

            var html = await (await ui.Client.GetAsync("/Education/MyTeamEducationRequests")).Content.ReadAsStringAsync();
            Assert.Matches("jQuery\\(\"#EducationMyTeamReqGrid\"\\)\\.kendoGrid\\(\\{(?:(?!</script>)[\\s\\S])*/Education/_GetMyTeamEducationRequests", html);
            Assert.DoesNotContain(".NoRecords(", html);
        }
    }
}
