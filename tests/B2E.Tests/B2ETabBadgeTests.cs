using System.Linq;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using Xunit;

namespace B2E.Tests
{
    /// <summary>
    /// The section pages whose tab carries an unread badge: the page's script writes the API's unread
    /// count into the badge of the tab it looks up by id.
    /// </summary>
    public class B2ETabBadgeTests : B2EUiTests
    {
        [Fact]
        public async Task SectionTabs_TheScriptWritesTheUnreadCountIntoTheBadgeOfTheTab()
        {
            api.On("GET /api/v1/b2enotification/unread_count_by_tab", "3");
            api.On("GET /api/v1/suggestion_complaint/is_in_committee", "true");
            string Tabs(params string[] names) => "{" + string.Join(",", names.Select((n, i) => "\"" + n + "\":{\"Index\":" + i + ",\"Visible\":true}")) + "}";
            await SignIn("{\"Leave\":{\"B2EAbsenceInfo\":{}},\"Education\":" + Tabs("MyEducationRequestsTab", "MyEducationsTab") +
                ",\"Finance\":" + Tabs("MyPayrollTab", "MyAdvanceRequestsTab") + ",\"SuggestionComplaint\":" + Tabs("MySuggestionsTab", "MySuggestionAssignmentsTab") +
                ",\"Performance\":" + Tabs("WaitingEvaluationOperationsTab") + ",\"Organisation\":" + Tabs("OrganisationChartTab", "RecruitmentTab") + "}");

            foreach (var (page, badges) in new[] { ("/Education/List", 2), ("/Finance/List", 1), ("/SuggestionComplaint/List", 1), ("/Performance/List", 1), ("/Organisation/List", 1) })
            {
                var html = await (await ui.Client.GetAsync(page)).Content.ReadAsStringAsync();
                var writes = Regex.Matches(html, @"\$\(""#tabindex"" \+ (\d+)\)\.find\('\.badge-danger'\)\.text\((\d+)\)");

                Assert.True(writes.Count == badges, page + ": " + writes.Count + " badge writes");
                foreach (Match write in writes)
                {
                    Assert.Equal("3", write.Groups[2].Value);
                    Assert.Matches("<li id=\"tabindex" + write.Groups[1].Value + "\"[^>]*><span class=\"k-sprite badge badge-danger\"></span>", html);
                }
            }
            // The theme sizes a sprite as a 16px icon with no font; the badge's rule lets its count show.
            var css = await (await ui.Client.GetAsync("/css/site.css")).Content.ReadAsStringAsync();
            Assert.Matches(@"\.k-sprite\.badge\s*\{[^}]*font-size:\s*75%", css);
        }
    }
}
