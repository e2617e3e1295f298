/*
 * Signs in with chosen view data, then fetches the dashboard and the personal information page and
 * checks their HTML with regular expressions. The menu test reads only the main-menu nav block and
 * checks which section links it holds. The position test gives every other section the page loads
 * an empty real/requested pair, so only the position answer carries data to find.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using Newtonsoft.Json.Linq;
using Xunit;

namespace B2E.Tests
{
    /// <summary>
    /// The web UI started as a program against the fake API, signed in: the layout's menu as the view data
    /// switches its sections, and the personal information page's position section.
    /// </summary>
    public class B2EMenuTests : B2EUiTests
    {
        [Fact]
        public async Task Menu_ListsTheSectionsTheViewDataShowsUnderTheToursIds()
        {
            // Finance, Organisation and Debit set their menu item visible and Scheduler sets it
            // hidden. Leave has no menu item and SuggestionComplaint is absent, so only the first
            // three section links are expected.
            await SignIn("{\"Leave\":{\"B2EAbsenceInfo\":{}},\"Finance\":{\"MenuItem\":{\"Visible\":true}},\"Organisation\":{\"MenuItem\":{\"Visible\":true}},\"Debit\":{\"MenuItem\":{\"Visible\":true}}," +
                "\"Scheduler\":{\"MenuItem\":{\"Visible\":false}}}");

            // Singleline lets the dot cross line breaks, and the lazy match stops at the first
            // closing nav, so links outside the main menu cannot satisfy the asserts below.
            var menu = Regex.Match(await (await ui.Client.GetAsync("/Home/Default")).Content.ReadAsStringAsync(), "<nav class=\"main-menu\">.*?</nav>", RegexOptions.Singleline).Value;

            Assert.Contains("<a id=\"homeL\" class=\"menu-item\" href=\"/\">", menu);
            Assert.Contains("<a id=\"personalInfoL\" class=\"menu-item\" href=\"/PersonalInformation/EditPersonalInfo\">", menu);
            Assert.Contains("<a id=\"organisationL\" class=\"menu-item\" href=\"/Organisation/List\">", menu);
            Assert.Contains("<a id=\"debitL\" class=\"menu-item\" href=\"/Debit/List\">", menu);
            Assert.Contains("<span>Debits</span>", menu);
            Assert.Contains("<a id=\"financeL\" class=\"menu-item\" href=\"/Finance/List\">", menu);
            Assert.DoesNotContain("leaveL", menu);
            Assert.DoesNotContain("schedulerInfoL", menu);
            Assert.DoesNotContain("suggestionComplaintL", menu);
        }

        [Fact]
        public async Task PersonalInformation_ShowsThePositionsCodeNameAndJobDescription()
        {
            // The page's other sections, their real and requested copies empty.
            const string realTemp = "{\"Real\":{},\"Temp\":{}}";
            foreach (var root in new[] { "b2eidentity", "b2ecommunication", "b2ebodysizes" })
                api.On("GET /api/v1/" + root + "/root", realTemp);
            // Each part name becomes a key holding the empty pair, e.g.
            // "Common":{"Real":{},"Temp":{}}.
            api.On("GET /api/v1/b2estudy/root", "{" + string.Join(",", new[] { "Common", "HighSchool", "FirstUniversity", "Master", "Doctorate", "Additional" }.Select(p => "\"" + p + "\":" + realTemp)) + "}");
            // Range(1, 3) yields the keys Language1 to Language3; the bank accounts below use 1 to
            // 5 the same way.
            api.On("GET /api/v1/b2eforeignlanguage/root", "{" + string.Join(",", Enumerable.Range(1, 3).Select(i => "\"Language" + i + "\":" + realTemp)) + "}");
            api.On("GET /api/v1/b2ebankaccount/root", "{" + string.Join(",", Enumerable.Range(1, 5).Select(i => "\"BankAccount" + i + "\":" + realTemp)) + "}");
            api.On("GET /api/v1/employees/employee_position", "{\"EmployeeId\":42,\"Position\":{\"Code\":\"P-017\",\"Name\":\"Payroll specialist\",\"JobDescription\":\"Prepares the payroll\"}}");
            await SignIn("{\"Leave\":{\"B2EAbsenceInfo\":{}}}");

            var html = await (await ui.Client.GetAsync("/PersonalInformation/EditPersonalInfo")).Content.ReadAsStringAsync();
            // The lazy match ends at the first closing div followed by another closing div, so the
            // code, name and job description must all lie inside that span.
            var section = Regex.Match(html, "<div id=\"position-info-section\".*?</div>\\s*</div>", RegexOptions.Singleline).Value;

            Assert.Contains("P-017", section);
            Assert.Contains("Payroll specialist", section);
            Assert.Contains("Prepares the payroll", section);
        }
    }
}
