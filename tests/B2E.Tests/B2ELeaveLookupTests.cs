/*
 * These tests check how the leave forms fill their absence type lists. The type combo box's server
 * lookup and the mobile list both narrow the API's full type list by the text the user typed, and
 * both answer an empty list when the API fails. The team scheduler must carry each event's absence
 * type name through to the read and into the page's tooltip template. Every test runs signed in,
 * because the constructor signs in before any test body, and each test then registers only the API
 * answers it needs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Newtonsoft.Json.Linq;
using Xunit;

namespace B2E.Tests
{
    /// <summary>
    /// The leave forms' absence type combo box and the mobile type list narrowing by the typed text, and the
    /// team scheduler's events carrying their absence type's name, through the started web UI against a fake API.
    /// </summary>
    public class B2ELeaveLookupTests : B2EUiTests
    {
        /// <summary>
        /// xUnit makes a new instance for each test, so each test starts signed in. The wait is
        /// synchronous because a constructor cannot be awaited.
        /// </summary>
        public B2ELeaveLookupTests()
        {
            SignIn().GetAwaiter().GetResult();
        }

        [Fact]
        public async Task LeaveTypeCombo_SendsTheTypedTextToTheLookUpWhichNarrowsTheList()
        {
            // Three types, of which only one holds "an" when letter case is ignored. "Annual
            // leave" matches through "An", and no type holds "an" in lower case, so the lookup
            // must compare without case.
            api.On("GET /api/v1/absence_types/absence_type_list", "[{\"AbsenceTypeId\":1,\"Name\":\"Annual leave\"},{\"AbsenceTypeId\":2,\"Name\":\"Sick leave\"},{\"AbsenceTypeId\":3,\"Name\":\"Marriage\"}]");

            // The form is fetched to check how its combo box calls the lookup, not to fill it.
            var form = await (await ui.Client.GetAsync("/Leave/Add")).Content.ReadAsStringAsync();
            // What kendo posts while "an" is typed: its filter, and the text that requestData adds.
            var types = JArray.Parse(await (await ui.PostForm("/Leave/AbsenceTypeLookUp", new Dictionary<string, string>
                { { "text", "an" }, { "filter[logic]", "and" }, { "filter[filters][0][value]", "an" }, { "filter[filters][0][operator]", "contains" } })).Content.ReadAsStringAsync());

            // The combo box posts to the lookup, and requestData adds the typed text, which is why
            // the post above sends "text" beside kendo's filter.
            Assert.Contains("\"url\":\"/Leave/AbsenceTypeLookUp\",\"type\":\"POST\",\"data\":function(){return kendo.ui.ComboBox.requestData(jQuery(\"#LeaveDTO_AbsenceTypeId\"));}", form);
            // The narrowing is done by the UI from the full API list, leaving the one matching
            // type.
            Assert.Equal(new[] { "Annual leave" }, types.Select(t => (string)t["Name"]));
        }

        [Fact]
        public async Task MobileLeaveTypeList_NarrowsByTheTranslationOfTheCultureOrTheNameOfATypeWithoutOne()
        {
            // Only Marriage has a translation, under "tr", so the typed text can hit either that
            // translation or the names of the other two types.
            api.On("GET /api/v1/absence_types/absence_type_list", "[{\"AbsenceTypeId\":1,\"Name\":\"Annual leave\"},{\"AbsenceTypeId\":2,\"Name\":\"Sick leave\"}," +
                "{\"AbsenceTypeId\":3,\"Name\":\"Marriage\",\"Translations\":[{\"LanguageId\":\"tr\",\"AbsenceTypeName\":\"Evlilik\"}]}]");
            // Posts the typed text alone and returns the names of the types answered, in order.
            async Task<IEnumerable<string>> Types(string text) => JArray.Parse(await (await ui.PostForm("/Leave/ListAjaxMobile",
                new Dictionary<string, string> { { "text", text } })).Content.ReadAsStringAsync()).Select(t => (string)t["Name"]);

            // "an" hits "Annual leave" through its name, since that type has no translation.
            Assert.Equal(new[] { "Annual leave" }, await Types("an"));
            // "ev" is in no name, but "Evlilik" starts with it, so Marriage is found through its
            // tr translation while its English name is still returned.
            Assert.Equal(new[] { "Marriage" }, await Types("ev"));
        }

        [Fact]
        public async Task LeaveTypeLists_AnswerAnEmptyListWhenTheApiFails()
        {
            // A 500 from the type list must not surface as an error page in either list.
            api.On("GET /api/v1/absence_types/absence_type_list", _ => (500, "{\"Message\":\"An error has occurred.\"}"));

            foreach (var action in new[] { "/Leave/ListAjaxMobile", "/Leave/AbsenceTypeLookUp" })
            {
                var response = await ui.PostForm(action, new Dictionary<string, string> { { "text", "an" } });
                // The body must be exactly an empty JSON array, so the widgets show no types
                // rather than fail.
                Assert.Equal("[]", await response.Content.ReadAsStringAsync());
            }
        }

        /// <summary>
        /// The event's AbsenceTypeName must pass through the scheduler's read unchanged. The page
        /// must declare it as a string field in its schema and use it in the event template.
        /// </summary>
        [Fact]
        public async Task TeamScheduler_EventsCarryTheirAbsenceTypesNameForTheTooltip()
        {
            api.On("GET /api/v1/leaves/myteam_scheduler_filter_data", "{\"EmployeeId\":42,\"Level\":\"1\"}");
            api.On("GET /api/v1/employees/myteam_member_with_organizational_info", "{\"Items\":[],\"TotalCount\":0}");
            api.On("GET /api/v1/leaves/myteam_scheduler_data", "[{\"Id\":5,\"Title\":\"Levent Kaya\",\"Start\":\"2027-01-11T00:00:00\",\"End\":\"2027-01-15T00:00:00\",\"IsAllDay\":true,\"AbsenceTypeName\":\"Annual leave\"}]");

            var page = await (await ui.Client.GetAsync("/Leave/MyTeamScheduler")).Content.ReadAsStringAsync();
            var read = JObject.Parse(await (await ui.PostForm("/Leave/_GetSchedulerData", new Dictionary<string, string> { { "sort", "" }, { "filter", "" } })).Content.ReadAsStringAsync());

            // The template names the field through model, the event the scheduler renders.
            Assert.Contains("#=model.AbsenceTypeName#", page);
            Assert.Contains("\"AbsenceTypeName\":{\"type\":\"string\"}", page);
            Assert.Equal("Annual leave", (string)read["Data"][0]["AbsenceTypeName"]);
        }
    }
}
