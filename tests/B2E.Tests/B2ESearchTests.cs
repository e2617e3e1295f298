/*
 * Signs in to the running web UI, cuts the main menu out of the dashboard HTML with regular
 * expressions, and follows the photo link and the search box's lookup URL found there. The
 * settings answer decides which menu entries appear. The lookup's answer holds employee hits from
 * the API together with page entries such as Leaves.
 */
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using Newtonsoft.Json.Linq;
using Xunit;

namespace B2E.Tests
{
    /// <summary>
    /// The web UI started as a program against the fake API, signed in: the layout's search box and its
    /// shared documents and photos entries, each shown by its setting.
    /// </summary>
    public class B2ESearchTests : B2EUiTests
    {
        [Fact]
        public async Task Layout_ShowsTheSearchBoxAndTheDocumentsAndPhotosEntriesByTheirSettings()
        {
            api.On("GET /api/v1/setting_service/all", "[{\"Name\":\"ShowDocumentsOnB2E\",\"Value\":\"DoNotShow\"},{\"Name\":\"ShowPhotosOnB2E\",\"Value\":\"Show\"}]");
            api.On("GET /api/v1/b2edashboard/photo", "[{\"Id\":1,\"Name\":\"Picnic\",\"Image\":\"iVBORw0KGgo=\"}]");
            api.On("GET /api/v1/employees/Le", "{\"Items\":[{\"EmployeeId\":3,\"Name\":\"Levent\",\"Surname\":\"Kaya\"}],\"TotalCount\":1}");
            await SignIn();

            // Singleline lets ".*?" cross line breaks, and the lazy match stops at the first
            // closing nav, so only the main menu is searched.
            var menu = Regex.Match(await (await ui.Client.GetAsync("/Home/Default")).Content.ReadAsStringAsync(), "<nav class=\"main-menu\">.*?</nav>", RegexOptions.Singleline).Value;
            // The photo entry's href is fetched as written in the menu, so its listing must show
            // the registered photo's caption.
            var photos = await (await ui.Client.GetAsync(Regex.Match(menu, "<a id=\"photoL\" class=\"menu-item\" href=\"([^\"]*)\"").Groups[1].Value)).Content.ReadAsStringAsync();
            // The lookup URL is the first single-quoted url option after the search input. A
            // change in that markup's quoting makes the group empty.
            var lookUp = Regex.Match(menu, "<input id=\"searchboxL\".*?url: '([^']*)'", RegexOptions.Singleline).Groups[1].Value;
            // The text "Le" matches the registered /api/v1/employees/Le route, so the employee hit
            // comes first in the answer.
            var hits = JArray.Parse(await (await ui.Client.GetAsync(lookUp + "?text=Le")).Content.ReadAsStringAsync());

            Assert.DoesNotContain("sharedDocsL", menu);
            Assert.Contains("<figcaption>Picnic</figcaption>", photos);
            // The employee hit's TitleDisplay joins name and surname with one space.
            Assert.Equal("Levent Kaya", (string)hits[0]["TitleDisplay"]);
            Assert.Contains(hits, hit => (string)hit["TitleDisplay"] == "Leaves" && (string)hit["RedirectController"] == "Leave");
        }

        [Fact]
        public async Task SearchLookUp_AFailedEmployeeSearchStillOffersThePages()
        {
            await SignIn();

            // No employees route is registered here, so the employee search fails. The lookup must
            // still answer its page entries.
            var hits = JArray.Parse(await (await ui.Client.GetAsync("/Search/SearchLookUp?text=Le")).Content.ReadAsStringAsync());

            Assert.Contains(hits, hit => (string)hit["TitleDisplay"] == "Leaves");
        }
    }
}
