/*
 * Drives the notification endpoints through the signed-in UI, then inspects the requests the API
 * fake recorded. The activities test checks that the page and the shared script both expose
 * markAsReadAndRedirect, reads the list for a month count and marks one row read. The tab test
 * pulls the module and tab numbers out of the rendered markAsReadByTab call and posts them back.
 * The unread count request and the mark-read request must then carry the same type list.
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
    /// The notifications: the activities page that the layout links lists the API's notifications of the
    /// months asked and a row is marked read; a tab with unread notifications marks its types read.
    /// </summary>
    public class B2ENotificationTests : B2EUiTests
    {
        [Fact]
        public async Task Activities_ListsTheNotificationsOfTheMonthsAskedAndARowIsMarkedRead()
        {
            api.On("GET /api/v1/b2enotification/get_from_start_date", "[{\"Id\":101,\"Message\":\"Your advance request was approved\",\"RedirectUrl\":\"/Finance/List\",\"InsertDate\":\"2027-01-05T10:00:00\"}]");
            // The mark-read route answers 200 with an empty body; the UI's JSON answer must still
            // report success.
            api.On("POST /api/v1/b2enotification/mark_as_read/101", _ => (200, ""));
            await SignIn();

            var page = await (await ui.Client.GetAsync("/Notification/Activities")).Content.ReadAsStringAsync();
            var script = await (await ui.Client.GetAsync("/js/site.js")).Content.ReadAsStringAsync();
            Assert.Contains("<a class=\"menu-item\" href=\"/Notification/Activities\">", page);
            Assert.Contains("markAsReadAndRedirect(notificationId, redirectUrl)", page);
            Assert.Contains("window.markAsReadAndRedirect = function", script);

            var list = JObject.Parse(await (await ui.PostForm("/Notification/_GetNotificationActivities", new Dictionary<string, string> { { "monthCount", "2" } })).Content.ReadAsStringAsync());
            Assert.Equal("Your advance request was approved", (string)list["Data"].Single()["Message"]);
            var asked = api.Requests.Single(r => r.PathAndQuery.StartsWith("/api/v1/b2enotification/get_from_start_date?startDate=")).PathAndQuery;
            // The start date is the query's only value, so the part after '=' is unescaped and
            // parsed. With monthCount 2 it must fall two months before today, compared by day
            // only.
            Assert.Equal(DateTime.Now.AddMonths(-2).Date, DateTime.Parse(Uri.UnescapeDataString(asked.Split('=')[1])).Date);

            var read = JObject.Parse(await (await ui.PostForm("/Notification/MarkAsRead", new Dictionary<string, string> { { "id", "101" } })).Content.ReadAsStringAsync());
            Assert.True((bool)read["IsSuccessful"]);
            Assert.Contains(api.Requests, r => r.Method == "POST" && r.PathAndQuery == "/api/v1/b2enotification/mark_as_read/101");
        }

        // The advance requests tab's types, and the recruitment tab's: those of the recruitment requests (PerRequest, PerApproval, PerRejection).
        [Theory]
        [InlineData("/Finance/List", "/Finance/MyAdvanceRequests", "[21,22]")]
        [InlineData("/Organisation/List", "/Organisation/Recruitment", "[31,32,33]")]
        public async Task Tab_WithUnreadNotificationsMarksTheTypesItsCountIsReadWith(string page, string tabPage, string types)
        {
            // The unread count answers 2, a non-zero count, for every tab asked.
            api.On("GET /api/v1/b2enotification/unread_count_by_tab", "2");
            api.On("POST /api/v1/b2enotification/mark_as_read_by_tab", _ => (200, ""));
            await SignIn();

            // The section page is requested before its tab, in the order a browser loads them.
            await ui.Client.GetAsync(page);
            var tab = await (await ui.Client.GetAsync(tabPage)).Content.ReadAsStringAsync();
            // The two groups are the module and the tab id, written as bare integers with no space
            // after the comma.
            var call = Regex.Match(tab, @"markAsReadByTab\((\d+),(\d+)\)");
            Assert.True(call.Success, tab);
            var script = await (await ui.Client.GetAsync("/js/site.js")).Content.ReadAsStringAsync();
            Assert.Contains("window.markAsReadByTab = function (module, tabId) { $.post(\"/Notification/MarkAsReadByTab\"", script);

            var answer = JObject.Parse(await (await ui.PostForm("/Notification/MarkAsReadByTab", new Dictionary<string, string>
                { { "module", call.Groups[1].Value }, { "tabId", call.Groups[2].Value } })).Content.ReadAsStringAsync());
            Assert.True((bool)answer["IsSuccessful"]);
            // The last count request's body is the JSON array of notification types, e.g. [21,22]
            // for the advance tab. The mark-read body must be identical, so both calls use one
            // type list.
            var counted = api.Requests.Last(r => r.PathAndQuery == "/api/v1/b2enotification/unread_count_by_tab").Body;
            Assert.Equal(types, counted);
            Assert.Equal(counted, api.Requests.Single(r => r.Method == "POST" && r.PathAndQuery == "/api/v1/b2enotification/mark_as_read_by_tab").Body);
        }
    }
}
