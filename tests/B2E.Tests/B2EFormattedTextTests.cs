/*
 * Checks texts that the signed-in UI builds by formatting values in its Turkish culture: the
 * dashboard's absence descriptions, a required field's validation message and the grid pager's
 * display pattern. Each test signs in, fetches a page or JSON action directly, and looks for the
 * formatted string.
 */
using System.Linq;
using System.Threading.Tasks;
using Newtonsoft.Json.Linq;
using Xunit;

namespace B2E.Tests
{
    /// <summary>
    /// The web UI started as a program against the fake API, signed in (in Turkish): texts that the code formats
    /// with values show them.
    /// </summary>
    public class B2EFormattedTextTests : B2EUiTests
    {
        [Fact]
        public async Task Dashboard_AbsentEmployeesShowTheirDatesAndDays()
        {
            // Three entries take different descriptions. The first is a day range with
            // RequestedDays. The second is a same-day entry with RequestedHours, where 2.5 shows
            // as "2,5 saat" with a comma. The third is a realised entry with RealMinute, which
            // takes its date from the Realisation fields.
            api.On("GET /api/v1/b2edashboard/absent_employee/1", "[" +
                "{\"DemandantName\":\"Levent Kaya\",\"AbsenteeBeginDate\":\"2027-01-11T00:00:00\",\"BackToWorkDate\":\"2027-01-14T00:00:00\",\"RequestedDays\":3}," +
                "{\"DemandantName\":\"Deniz Aras\",\"AbsenteeBeginDate\":\"2027-01-12T09:00:00\",\"BackToWorkDate\":\"2027-01-12T11:30:00\",\"RequestedHours\":2.5}," +
                "{\"DemandantName\":\"Ece Tan\",\"RealisationBeginDate\":\"2027-01-13T10:00:00\",\"RealisationBackToWorkDate\":\"2027-01-13T10:45:00\",\"RealMinute\":45}]");
            await SignIn();

            // durationType=1 is passed through to the API path's last segment, matching the
            // registered route.
            var list = JObject.Parse(await (await ui.Client.GetAsync("/Home/_GetAbsentEmployeeList?durationType=1")).Content.ReadAsStringAsync());

            Assert.Equal(new[] { "11.01.2027 - 14.01.2027, 3 gün", "12.01.2027, 2,5 saat", "13.01.2027, 45 dakika" },
                list["Data"].Select(e => (string)e["Description"]));
        }

        [Fact]
        public async Task RequiredField_ItsMessageNamesTheField()
        {
            await SignIn();

            var form = await (await ui.Client.GetAsync("/Education/RequestEducation")).Content.ReadAsStringAsync();

            // The message puts the field's name first, followed by the Turkish word for required.
            Assert.Contains("validationMessage=\"BeginDate zorunludur\"", form);
        }

        [Fact]
        public async Task GridPager_ShowsItsRowsAndTotal()
        {
            await SignIn();

            var grid = await (await ui.Client.GetAsync("/Leave/Mine")).Content.ReadAsStringAsync();

            // The pager pattern keeps its {0}, {1} and {2} placeholders for the grid script to
            // fill with the first row, the last row and the total.
            Assert.Contains("\"messages\":{\"display\":\"{0} - {1} / {2}\"}", grid);
        }
    }
}
