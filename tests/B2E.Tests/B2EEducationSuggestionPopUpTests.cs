/*
 * These tests drive the web UI through the inherited ui client while api stands in for the back
 * end. Each test first primes api with route answers through api.On, then calls SignIn, then
 * fetches a pop-up and checks its markup with regular expressions. It then posts what the pop-up
 * would post through ui.PostForm. Last, it asserts on the bodies that api.Requests recorded and on
 * the redirect's Location. Get and Form are the shared helpers: Get fails the test on any status
 * but 200, and Form turns the pop-up's own form into the fields to post.
 */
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
    /// The pop-ups of the education and suggestion pages: each opens as its opener asks for it with its texts
    /// and data, and what its button posts reaches the API with the id and the values the user gave.
    /// </summary>
    public class B2EEducationSuggestionPopUpTests : B2EUiTests
    {
        /// <summary>
        /// Any status other than 200, a redirect included, fails the test. The message carries the
        /// status code, the path and ui.Log so a server-side error can be seen.
        /// </summary>
        async Task<string> Get(string path)
        {
            var page = await ui.Client.GetAsync(path);
            Assert.True(page.StatusCode == HttpStatusCode.OK, (int)page.StatusCode + " " + path + " " + ui.Log);
            return await page.Content.ReadAsStringAsync();
        }

        /// <summary>The fields that the page's form posting to action sends: its inputs' and text areas' names and values.</summary>
        static Dictionary<string, string> Form(string html, string action)
        {
            // Takes the first form whose action attribute is exactly action; the match is lazy and
            // Singleline, so it stops at the nearest closing form tag. Only input and textarea
            // fields are collected, so select elements are not. A tag without a name or value
            // attribute gives an empty string because the failed group's Value is empty. Two
            // fields with the same name make ToDictionary throw. For example, an input with
            // name="Id" value="7" gives Id → 7, and a textarea holding " On leave " gives its name
            // → "On leave".
            var form = Regex.Match(html, "<form[^>]* action=\"" + Regex.Escape(action) + "\"[^>]*>(.*?)</form>", RegexOptions.Singleline);
            Assert.True(form.Success, "no form posting to " + action + " in " + html);
            string Attr(string tag, string name) => WebUtility.HtmlDecode(Regex.Match(tag, " " + name + "=\"([^\"]*)\"").Groups[1].Value);
            return Regex.Matches(form.Groups[1].Value, "<input [^>]*>").Select(m => (Attr(m.Value, "name"), Attr(m.Value, "value")))
                .Concat(Regex.Matches(form.Groups[1].Value, "<textarea [^>]*>(.*?)</textarea>", RegexOptions.Singleline)
                    .Select(m => (Attr(m.Value, "name"), WebUtility.HtmlDecode(m.Groups[1].Value.Trim()))))
                .ToDictionary(f => f.Item1, f => f.Item2);
        }

        /// <summary>
        /// Each row gives the pop-up URL, the title and message texts, the form action, the
        /// expected back-end call written as method, a space and the path, and the list the delete
        /// redirects to.
        /// </summary>
        [Theory]
        [InlineData("/Education/DeleteEducationRequest?code=7", "YouAreAboutToDeleteEducationRequest", "AreYouSureToDeleteTheRequest",
            "/Education/DeleteEducationRequestAsync", "DELETE /api/v1/education/delete_education_request/7", "/Education/List")]
        [InlineData("/Education/CancelRequestToPlan?requestId=9", "YouAreAboutToDeletePlanRequest", "AreYouSureToDeleteTheRequest",
            "/Education/CancelRequestToPlanAsync", "POST /api/v1/education/cancel_request_for_plan/9", "/Education/List?selectedTabIndex=3")]
        [InlineData("/SuggestionComplaint/DeleteSuggestion?id=5", "YouAreAboutToDeleteSuggestionFeedback", "AreYouSureToDeleteTheSuggestionFeedback",
            "/SuggestionComplaint/DeleteSuggestionAsync", "DELETE /api/v1/suggestion_complaint/delete_suggestion/5", "/SuggestionComplaint/List")]
        public async Task ConfirmDelete_DeletePostsTheIdAndTheListComesBackWithTheNotice(string popUp, string title, string message, string action, string route, string list)
        {
            api.On(route, _ => (200, ""));
            api.On("GET /api/v1/suggestion_complaint/is_in_committee", "false");
            await SignIn();

            var html = await Get(popUp);
            Assert.Contains("<h4>" + title + "</h4>", html);
            Assert.Matches("<p>" + message + "</p>\\s*<p>YouCantUndoThisProcess</p>", html);
            Assert.Matches("onclick=\"doDelete\\(\\)\">Delete</button>[^<]*<button [^>]*onclick=\"closeWindow\\(\\)\">Cancel</button>", html);
            Assert.Contains("function doDelete() { $(\"#", html);
            // Opening the pop-up must not call the delete route yet. This makes the later Contains
            // prove that the post itself made the call.
            Assert.DoesNotContain(api.Requests, r => r.Method + " " + r.PathAndQuery == route);
            // Posting the pop-up's own fields, not hand-built ones, makes the test fail when the
            // form lacks the hidden id.
            var deleted = await ui.PostForm(action, Form(html, action));

            Assert.Contains(api.Requests, r => r.Method + " " + r.PathAndQuery == route);
            // The relative redirect is compared as written, query included, such as
            // ?selectedTabIndex=3 for the plan tab.
            Assert.Equal(list, deleted.Headers.Location?.OriginalString);
            // The success notice must still show on the list fetched after the redirect, so it has
            // to outlive the request that set it.
            Assert.Contains("<div class=\"notification notification-success\">OperationSuccessful</div>", await Get(list));
        }

        /// <summary>
        /// The JSON is written with single quotes that are swapped for double quotes before
        /// priming, so no value here may hold an apostrophe. Dates are expected as day.month.year,
        /// so 2027-01-15 becomes 15.01.2027. In the plan row, Situation 2 must read Rejected. Some
        /// patterns span a dt and its dd to tie a value to its label.
        /// </summary>
        [Theory]
        [InlineData("/Education/ViewEducationRequest?code=7", "GET /api/v1/education/education_request/7",
            "{'Code':'7','Education':{'Name':'Advanced Excel'},'RequestReason':'Monthly reports','RequestDate':'2027-01-15T00:00:00','PlanRequestBegin':'2027-02-01T00:00:00'," +
            "'PlanRequestEnd':'2027-02-03T00:00:00','HrConfirmationDisplay':'Accepted','NotJoinReason':'On leave','DemandantEmployeeId':7,'RequestEmployeeId':42," +
            "'DemandantEmployee':{'Description':'Levent Kaya','Image':'/img/7.png'}}",
            "Levent Kaya|Advanced Excel|Monthly reports|15.01.2027|01.02.2027|03.02.2027|Accepted|On leave")]
        [InlineData("/Education/ViewRequestToPlan?planId=3&requestId=9", "GET /api/v1/education/education_plan_request/3/9",
            "{'EducationPlan':{'Code':'3','Name':'First aid','PlanBeginDate':'2027-03-01T00:00:00','PlanEndDate':'2027-03-02T00:00:00','EducationLocation':'Hall B'," +
            "'DurationWithType':'16 Hours'},'Request':{'Id':9,'Situation':2,'Description':'For the safety team','HrDescription':'The plan is full'}}",
            "First aid|01.03.2027|02.03.2027|Hall B|16 Hours|Rejected|For the safety team|EvaluatorDescription</dt>\\s*<dd class=\"col-sm-8\">The plan is full")]
        [InlineData("/SuggestionComplaint/ViewSuggestion?id=5", "GET /api/v1/suggestion_complaint/suggestion/5",
            "{'Code':5,'Category':{'Name':'Canteen'},'Name':'Canteen menu','Suggestion':'More vegetables','Situation':{'Name':'In review'},'InsertDate':'2027-04-10T00:00:00'}",
            "Canteen|TopicTitle</dt>\\s*<dd class=\"col-sm-8\">Canteen menu|More vegetables|In review|10.04.2027")]
        public async Task ViewPopUp_ShowsTheApisValuesWithACloseAndNoForm(string popUp, string route, string json, string shown)
        {
            api.On(route, json.Replace('\'', '"'));
            await SignIn();

            var html = await Get(popUp);
            // Each piece is a regular expression, so a '.' in a date matches any character and a
            // '|' can never be part of a pattern.
            foreach (var text in shown.Split('|')) Assert.Matches(text, html);
            Assert.Contains("data-dismiss=\"modal\">Close</button>", html);
            Assert.DoesNotContain("<form", html);
        }

        /// <summary>
        /// The first route ends with a slash and the second does not.
        /// </summary>
        [Theory]
        [InlineData("/Education/CancelMyEducationRequestParticipation?code=7", "/Education/CancelMyEducationRequestParticipation", "/api/v1/education/me/cancel_education_request_participation/", "7")]
        [InlineData("/Education/CancelMyEducationPlanParticipation?code=8", "/Education/CancelMyEducationPlanParticipation", "/api/v1/education/me/cancel_education_plan_participation", "8")]
        public async Task NotJoin_SendsTheIdAndTheTypedReasonAndReadsTheTabsGridAgain(string popUp, string action, string route, string id)
        {
            // Primed without the trailing slash. The recorded request is later matched against
            // route exactly as written, so the first row expects the UI to call the path with its
            // slash.
            api.On("POST " + route.TrimEnd('/'), _ => (200, ""));
            await SignIn();

            var html = await Get(popUp);
            Assert.Contains("cancel('" + action + "');", html);
            Assert.Contains("<label for=\"Reason\">NotJoinReason</label>", html);
            Assert.Matches("data-dismiss=\"modal\">Abort</button>[^<]*<button [^>]*onclick=\"onCancelClick\\(\\)\">ICanNotJoin</button>", html);
            Assert.Matches("function cancel\\(url\\) \\{\\s*\\$\\.post\\(url, \\$\\(\"#NotJoinForm\"\\)\\.serialize\\(\\)\\)", html);
            Assert.Contains("$(\"#EducationReqGrid, #MyEducationPlansGrid\").each(function () { $(this).data(\"kendoGrid\").dataSource.read(); });", html);
            var form = Regex.Match(html, "<form [^>]*id=\"NotJoinForm\"[^>]*>(.*?)</form>", RegexOptions.Singleline).Groups[1].Value;
            Assert.Matches("<input [^>]*name=\"Id\"[^>]* value=\"" + id + "\"", form);
            Assert.Matches("<textarea [^>]*name=\"Reason\"", form);
            // The pop-up posts through $.post with the serialized NotJoinForm, so the test posts
            // the same two fields directly. The JSON it gets back must report IsSuccessful.
            var answer = JObject.Parse(await (await ui.PostForm(action, new Dictionary<string, string> { { "Id", id }, { "Reason", "On leave that week" } })).Content.ReadAsStringAsync());

            Assert.True((bool)answer["IsSuccessful"], answer.ToString());
            var sent = JObject.Parse(api.Requests.Single(r => r.PathAndQuery == route).Body);
            // The back end receives a JSON body. Id is read back as a string, so "7" matches
            // whether it was sent as a number or as text.
            Assert.Equal((id, "On leave that week"), ((string)sent["Id"], (string)sent["Reason"]));
        }

        [Fact]
        public async Task PlanRequest_ShowsThePlanAndSendsItsCodeSituationAndTheTypedDescription()
        {
            api.On("GET /api/v1/education/me/education_plan/3", "{\"Code\":\"3\",\"Name\":\"First aid\",\"PlanBeginDate\":\"2027-03-01T00:00:00\",\"EducationLocation\":\"Hall B\",\"DurationWithType\":\"16 Hours\"}");
            api.On("POST /api/v1/education/request_for_plan", _ => (201, ""));
            await SignIn();

            var html = await Get("/Education/SendRequestToPlan?planId=3");
            foreach (var text in new[] { "First aid", "01.03.2027", "Hall B", "16 Hours", "data-dismiss=\"modal\">Abort</button>", "<button type=\"submit\" class=\"k-button k-primary\">SendRequest</button>" })
                Assert.Contains(text, html);
            var form = Form(html, "/Education/SendRequestToPlan");
            // The form comes pre-filled with the plan's code and Situation 0. Only the description
            // is left for the user to type.
            Assert.Equal(("3", "0"), (form["Request.EducationPlanCode"], form["Request.Situation"]));
            form["Request.Description"] = "For the safety team";
            var sent = await ui.PostForm("/Education/SendRequestToPlan", form);

            Assert.Equal("/Education/List?selectedTabIndex=3", sent.Headers.Location?.OriginalString);
            // The UI nests the plan request under a Request property in the body it sends.
            var request = JObject.Parse(api.Requests.Single(r => r.PathAndQuery == "/api/v1/education/request_for_plan").Body)["Request"];
            Assert.Equal(("3", 0, "For the safety team"), ((string)request["EducationPlanCode"], (int)request["Situation"], (string)request["Description"]));
        }

        /// <summary>
        /// Id 0 marks a new evaluation. In that row SuggestionCode and EmployeeCode come from the
        /// pop-up's query string, while in the edit row they come from the assignment JSON.
        /// </summary>
        [Theory]
        [InlineData("/SuggestionComplaint/AddEvaluation?suggestionCode=5&employeeId=42", "GET /api/v1/suggestion_complaint/suggestion/5",
            "{'Code':5,'Name':'Canteen menu','Suggestion':'More vegetables'}", "/SuggestionComplaint/AddEvaluation", "/api/v1/suggestion_complaint/add_assignment/", 0)]
        [InlineData("/SuggestionComplaint/EditEvaluation?id=12", "GET /api/v1/suggestion_complaint/suggestion_assignment/12",
            "{'Id':12,'SuggestionCode':5,'EmployeeCode':42,'Comment':'Worth a try','SituationCode':1,'Suggestion':{'Code':5,'Name':'Canteen menu','Suggestion':'More vegetables'}}",
            "/SuggestionComplaint/EditEvaluation", "/api/v1/suggestion_complaint/update_assignment/", 12)]
        public async Task Evaluation_ShowsTheSuggestionAndSendsTheChosenSituationAndTheComment(string popUp, string route, string json, string action, string sentTo, int id)
        {
            api.On(route, json.Replace('\'', '"'));
            api.On("GET /api/v1/suggestion_complaint/suggestion_situations", "[{\"Code\":1,\"Name\":\"In review\"},{\"Code\":2,\"Name\":\"Accepted\"}]");
            // Adding is answered with 201 and editing with 200, so the UI must accept either as
            // success.
            api.On("POST " + sentTo.TrimEnd('/'), _ => (id == 0 ? 201 : 200, ""));
            await SignIn();

            var html = await Get(popUp);
            foreach (var text in new[] { "Canteen menu", "More vegetables", "<label for=\"Comment\">MyComment</label>", "data-dismiss=\"modal\">Abort</button>", ">Save</button>" })
                Assert.Contains(text, html);
            Assert.Matches("jQuery\\(\"#SituationCode\"\\)\\.kendoDropDownList\\(\\{[^<]*\"url\":\"/SuggestionComplaint/_GetSuggestionSituations\"", html);
            // The UI's own situations endpoint passes the API's list through in order, so index 1
            // is Accepted.
            Assert.Equal("Accepted", (string)JArray.Parse(await Get("/SuggestionComplaint/_GetSuggestionSituations"))[1]["Name"]);
            var form = Form(html, action);
            Assert.Equal((id.ToString(), "5", "42"), (form["Id"], form["SuggestionCode"], form["EmployeeCode"]));
            // SituationCode is set by hand because on the page a Kendo drop-down fills it from
            // script. Code 2 is Accepted in the primed list.
            form["SituationCode"] = "2";
            form["Comment"] = "Cheap to do";
            var saved = await ui.PostForm(action, form);

            // Both adding and editing return to the list's tab 1.
            Assert.Equal("/SuggestionComplaint/List?selectedTabIndex=1", saved.Headers.Location?.OriginalString);
            var sent = JObject.Parse(api.Requests.Single(r => r.PathAndQuery == sentTo).Body);
            Assert.Equal((id, 5, 42, 2, "Cheap to do"), ((int)sent["Id"], (int)sent["SuggestionCode"], (int)sent["EmployeeCode"], (int)sent["SituationCode"], (string)sent["Comment"]));
        }
    }
}
