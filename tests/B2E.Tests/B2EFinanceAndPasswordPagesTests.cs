/*
 * Each test registers canned API answers with api.On, usually signs in, then fetches a page from
 * the running UI, reads the form it serves, posts that form back with ui.PostForm and checks both
 * what the UI answers and what reached the fake API in api.Requests. Pop-ups are fetched through
 * Html with byScript set, so they come without the layout, much as the opening script asks for
 * them. Inputs turns the served HTML into the field dictionary the browser would post, so a form
 * changed in the test still carries every hidden field the view wrote. The password tests run
 * without SignIn, because those pages are reached before login.
 */
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Web;
using Newtonsoft.Json.Linq;
using ObreVio.Lib.Extensions;
using Xunit;

namespace B2E.Tests
{
    /// <summary>
    /// The advance request pop-ups (details, edit, delete), the debit item and competence pop-ups, the payslip
    /// sign-in form and the password pages (forgotten password, the mail link's page, the initial password pop-up):
    /// each page as its opener asks for it, and what its button posts reaching the API.
    /// </summary>
    public class B2EFinanceAndPasswordPagesTests : B2EUiTests
    {
        /// <summary>
        /// The API's answer for advance request 5. Code, amount 1500 and currency 1 must come back
        /// as the edit form's field values, and the reason must fill its text area.
        /// </summary>
        const string NewRequest = "{\"Code\":5,\"DebitType\":0,\"RequestedAmount\":1500,\"RequestedCurrency\":1,\"RequestedDate\":\"2027-01-20T00:00:00\",\"Status\":0,\"RequestReason\":\"Rent\"}";

        /// <summary>A page's input fields (not its lists and text areas) as the browser posts them, the first of a name.</summary>
        static Dictionary<string, string> Inputs(string html) => Regex.Matches(html, "<input [^>]*>").Select(m => m.Value)
            .Where(i => i.Contains(" name=\"")).GroupBy(i => Regex.Match(i, " name=\"([^\"]*)\"").Groups[1].Value)
            .ToDictionary(g => g.Key, g => WebUtility.HtmlDecode(Regex.Match(g.First(), " value=\"([^\"]*)\"").Groups[1].Value));

        /// <summary>A page as the browser asks for it: a pop-up's or a tab's by script (without the layout).</summary>
        async Task<string> Html(string path, bool byScript = false)
        {
            // The request is built by hand rather than with GetAsync so that a header can be added
            // before sending.
            var request = new System.Net.Http.HttpRequestMessage(System.Net.Http.HttpMethod.Get, path);
            // The script header makes the UI answer with the view alone.
            // TabContent_AskedByTheTabStripComesWithoutTheLayout shows the same header dropping
            // the page's "main-menu".
            if (byScript) request.Headers.Add("X-Requested-With", "XMLHttpRequest");
            // The body is returned whatever the status code, so callers check the content itself.
            return await (await ui.Client.SendAsync(request)).Content.ReadAsStringAsync();
        }

        /// <summary>
        /// A details pop-up is read-only, so it must serve no input fields. Its values must appear
        /// as text: the amount joined with CurrencyTypeDisplay, the dates day-first with dots, the
        /// installment count, and the grid's word for status 1.
        /// </summary>
        [Fact]
        public async Task AdvanceRequestDetails_ShowsTheRequestToBeReadWithItsStatusAsTheGridWordsIt()
        {
            // The API sends the currency as display text, so the pop-up has no code to look up and
            // writes "800 USD" as given.
            api.On("GET /api/v1/advance/me/requests/6", "{\"Code\":6,\"DebitType\":1,\"RequestedAmount\":800,\"CurrencyTypeDisplay\":\"USD\",\"RequestedDate\":\"2026-11-15T00:00:00\"," +
                "\"RequestDate\":\"2026-11-02T00:00:00\",\"RequestReason\":\"Car repair\",\"RequestedInstallmentCount\":3,\"Status\":1}");
            await SignIn();

            var html = await Html("/Finance/AdvanceRequestDetails?advanceRequestId=6", byScript: true);

            // No inputs means the pop-up posts nothing back.
            Assert.Empty(Inputs(html));
            // ">3<" and ">Approved<" are matched with their tag brackets so that they only hit a
            // whole element's text, not a digit or word inside a longer value.
            foreach (var text in new[] { "800 USD", "15.11.2026", "02.11.2026", "Car repair", ">3<", "ItsStatus", ">Approved<", ">Close<" }) Assert.Contains(text, html);
        }

        /// <summary>
        /// The edit pop-up must fill its fields from the GET answer, keep the code hidden, and send
        /// the changed request back through PUT under the same code.
        /// </summary>
        [Fact]
        public async Task EditAdvanceRequest_ThePopUpsFormSavesTheChangedRequestUnderItsCode()
        {
            api.On("GET /api/v1/advance/me/requests/5", NewRequest);
            // The PUT is answered 200 with an empty body; the test only looks at what was sent.
            api.On("PUT /api/v1/advance/me/requests", _ => (200, ""));
            await SignIn();

            var html = await Html("/Finance/EditAdvanceRequest?advanceRequestId=5", byScript: true);
            // The dictionary holds the served values, so the post below carries the hidden Code
            // exactly as the view wrote it.
            var form = Inputs(html);
            Assert.Contains("action=\"/Finance/EditAdvanceRequest\"", html);
            // Two alternatives, because the view may write type before name or after it.
            Assert.Matches("<input [^>]*type=\"hidden\"[^>]*name=\"Code\"|<input [^>]*name=\"Code\"[^>]*type=\"hidden\"", html);
            // The values compare as strings, since they come straight out of the HTML value
            // attributes.
            Assert.Equal(("5", "1500", "1"), (form["Code"], form["RequestedAmount"], form["RequestedCurrency"]));
            // The reason sits in a text area, which Inputs skips, so it is checked in the HTML and
            // must be added to the form by hand below.
            Assert.Matches(">\\s*Rent</textarea>", html);
            form["RequestedAmount"] = "2750.5";
            // This adds the RequestReason key, which the form had no entry for because text areas
            // are not read by Inputs.
            form["RequestReason"] = "Rent and deposit";
            var saved = await ui.PostForm("/Finance/EditAdvanceRequest", form);

            // The answer is read as a redirect, to the finance list opened on tab index 1.
            Assert.Equal("/Finance/List?selectedTabIndex=1", saved.Headers.Location.OriginalString);
            // Single also asserts that exactly one PUT was made.
            var sent = JObject.Parse(api.Requests.Single(r => r.Method == "PUT").Body);
            // The amount is read as a double, so "2750.5" posted as text must arrive as the number
            // 2750.5.
            Assert.Equal((5, 2750.5, "Rent and deposit"), ((int)sent["Code"], (double)sent["RequestedAmount"], (string)sent["RequestReason"]));
        }

        /// <summary>
        /// The delete pop-up only asks for confirmation. Its script posts the pop-up's own fields
        /// to DeleteAdvanceRequestAsync, and that must reach the API's DELETE route for the same
        /// id.
        /// </summary>
        [Fact]
        public async Task DeleteAdvanceRequest_ConfirmsAndItsDeletePostsTheRequestsIdToDeleteAdvanceRequestAsync()
        {
            api.On("DELETE /api/v1/advance/me/requests/5", _ => (200, ""));
            await SignIn();

            var html = await Html("/Finance/DeleteAdvanceRequest?advanceRequestId=5", byScript: true);
            // The words are checked as the page writes them, together with the button's handler
            // and the form's target.
            foreach (var text in new[] { "YouAreAboutToDeleteAdvanceRequest", "AreYouSureToDeleteAdvanceRequest", "YouCantUndoThisProcess", "onclick=\"doDelete()\"", "action=\"/Finance/DeleteAdvanceRequestAsync\"" })
                Assert.Contains(text, html);
            // The pop-up's fields are posted unchanged, so the request id must come from whatever
            // the view wrote into them.
            var deleted = await ui.PostForm("/Finance/DeleteAdvanceRequestAsync", Inputs(html));

            Assert.Equal("/Finance/List?selectedTabIndex=1", deleted.Headers.Location.OriginalString);
            // The id from the pop-up's opening query must end up in the API path.
            Assert.Contains(api.Requests, r => r.Method == "DELETE" && r.PathAndQuery == "/api/v1/advance/me/requests/5");
        }

        /// <summary>
        /// Both pop-ups are read-only views of one API record each. The debit item lists its
        /// material, name, quantity and dates, plus each feature as "feature : value". The
        /// competence lists its quality, name, descriptions and value range.
        /// </summary>
        [Fact]
        public async Task DebitItemAndCompetencePopUps_ShowTheirRecordsToBeRead()
        {
            // The item nests its material and a list of feature values, each pointing to its
            // feature. This gives the view a line to write for one feature, "Memory : 16 GB".
            api.On("GET /api/v1/debit_form_items/9", "{\"Code\":9,\"Name\":\"ThinkPad for work\",\"Quantity\":2,\"BeginDate\":\"2026-03-01T00:00:00\",\"EndDate\":\"2027-02-01T00:00:00\"," +
                "\"DebitMaterialInstance\":{\"Material\":{\"Name\":\"Laptop\"},\"featureRealValueList\":[{\"Name\":\"16 GB\",\"DebitFeature\":{\"Name\":\"Memory\"}}]}}");
            api.On("GET /api/v1/employees/competence/31", "{\"Code\":31,\"Name\":\"Advanced\",\"ShortDescription\":\"Excel\",\"LongDescription\":\"Pivot tables\",\"BeginValue\":3,\"EndValue\":5,\"Quality\":{\"Name\":\"Office tools\"}}");
            await SignIn();

            var item = await Html("/Debit/FormItem?itemId=9", byScript: true);
            var competence = await Html("/PersonalInformation/ViewCompetence?code=31", byScript: true);

            // Both pop-ups together must serve no input field.
            Assert.Empty(Inputs(item).Concat(Inputs(competence)));
            foreach (var text in new[] { "Laptop", "ThinkPad for work", ">2<", "01.03.2026", "01.02.2027", "Memory : 16 GB", ">Close<" }) Assert.Contains(text, item);
            foreach (var text in new[] { "Office tools", "Advanced", "Excel", "Pivot tables", ">3<", ">5<", ">Close<" }) Assert.Contains(text, competence);
        }

        /// <summary>
        /// With a Windows user given, the payslip form shows that user read-only and posts to
        /// PayrollAuthenticationBP. A post without a password comes back as the same form with its
        /// validation message, keeping what was typed.
        /// </summary>
        [Fact]
        public async Task PayslipSignIn_ShowsTheWindowsUserAndAnEmptyPasswordShowsItsMessage()
        {
            api.On("GET /api/v1/configuration/web_api_product_conf", "{\"IsLogo\":true}");
            // WindowsUser 1 comes with the user name that the form must show in its read-only
            // Username field.
            api.On("GET /api/v1/employees/me/get_logo_person", "{\"WindowsUser\":1,\"WindowsUserName\":\"ayse.yilmaz\"}");
            await SignIn();

            var html = await Html("/Finance/MyPayroll", byScript: true);
            var form = Inputs(html);
            Assert.Contains("PleaseEnterWindosPasswordToGetPayslip", html);
            Assert.Contains("action=\"/Finance/PayrollAuthenticationBP\"", html);
            Assert.Matches("<input [^>]*name=\"Username\"[^>]*readonly", html);
            Assert.Equal("ayse.yilmaz", form["Username"]);
            // A domain is typed, but the password is left as the form served it, so the post lacks
            // a password.
            form["DomainName"] = "CORP";
            var answer = await ui.PostForm("/Finance/PayrollAuthenticationBP", form);

            // A failed validation answers 200 with the form again, not a redirect.
            Assert.Equal(HttpStatusCode.OK, answer.StatusCode);
            var again = await answer.Content.ReadAsStringAsync();
            Assert.Contains("Password is required", again);
            // The typed domain must survive the round trip in the re-rendered form.
            Assert.Equal("CORP", Inputs(again)["DomainName"]);
        }

        /// <summary>
        /// The API answers 500 with a Message. The JSON action must pass that message on with
        /// IsSuccessful false, and the page action must redirect to the finance list instead.
        /// </summary>
        [Fact]
        public async Task Payslip_AFailedApiCallAnswersTheApisMessageOrGoesBackToTheFinancePage()
        {
            api.On("GET /api/v1/payroll/me/payroll_payslip", _ => (500, "{\"Message\":\"Payslip service is down\"}"));
            await SignIn();

            var json = await ui.Client.GetAsync("/Finance/GetPayrollPayslip?company=1&code=42&year=2027&month=1");
            var page = await ui.Client.GetAsync("/Finance/PayrollPayslipForIE?company=1&code=42&year=2027&month=1");

            var answer = JObject.Parse(await json.Content.ReadAsStringAsync());
            Assert.Equal((false, "Payslip service is down"), ((bool)answer["IsSuccessful"], (string)answer["Message"]));
            // Location?. makes a missing redirect fail this assertion rather than throw.
            Assert.Equal("/Finance/List", page.Headers.Location?.OriginalString);
        }

        /// <summary>
        /// Anonymous: no SignIn. A refusal by the API is shown in the answered page. A success
        /// redirects back to the same page, which on its next GET shows the success message.
        /// </summary>
        [Fact]
        public async Task ForgotPassword_SendsTheTypedAddressAndShowsTheRefusalOrTheSuccess()
        {
            // The handler refuses only bodies that contain "unknown", so one fake serves both the
            // refused and the accepted address.
            api.On("POST /api/v1/user/send_forgot_password_email", body => body.Contains("unknown") ? (400, "{\"Message\":\"No user has this address\"}") : (200, ""));

            var html = await Html("/Authentication/ForgotPassword");
            // No "main-menu" even though the page is not asked for by script: the password pages
            // are served without the signed-in layout.
            Assert.DoesNotContain("main-menu", html);
            foreach (var text in new[] { "PleaseEnterYourEmailAddress", "YourEmailAddress", "SendRecoveryLink", "href=\"/Authentication/Login\">ReturnToLoginPage", "action=\"/Authentication/ForgotPassword\"" })
                Assert.Contains(text, html);
            var form = Inputs(html);
            form["EmailAddress"] = "unknown@example.com";
            // The refused post answers a page, whose text must carry the API's message.
            var refused = await (await ui.PostForm("/Authentication/ForgotPassword", form)).Content.ReadAsStringAsync();
            form["EmailAddress"] = "ayse@example.com";
            var sent = await ui.PostForm("/Authentication/ForgotPassword", form);

            Assert.Contains("No user has this address", refused);
            Assert.Equal("/Authentication/ForgotPassword", sent.Headers.Location.OriginalString);
            // The success message only shows on the GET that follows the redirect, so it must
            // outlast the redirect.
            Assert.Contains("OperationSuccessful", await Html("/Authentication/ForgotPassword"));
            // Both addresses must reach the API in the order typed, read from the JSON body's
            // EmailAddress.
            Assert.Equal(new[] { "unknown@example.com", "ayse@example.com" }, api.Requests.Where(r => r.PathAndQuery.EndsWith("send_forgot_password_email")).Select(r => (string)JObject.Parse(r.Body)["EmailAddress"]));
        }

        /// <summary>
        /// The mail link's token is checked by the API, then the page it redirects to keeps the
        /// token hidden. Three posts follow: mismatched passwords, a password the API refuses, and
        /// an accepted one, which redirects to login.
        /// </summary>
        [Fact]
        public async Task ChangePasswordWithToken_TheMailLinksPageSendsTheNewPasswordWithItsToken()
        {
            api.On("POST /api/v1/user/validate_forgot_password_token", "{\"ResultCode\":0}");
            // The API always answers 200 and signals refusal through ResultCode 4 and
            // ResultMessage; bodies containing "weak" are refused.
            api.On("POST /api/v1/user/change_password_with_token", body => (200, body.Contains("weak") ? "{\"ResultCode\":4,\"ResultMessage\":\"Too weak\"}" : "{\"ResultCode\":0}"));

            var link = await ui.Client.GetAsync("/Authentication/ValidateForgotPasswordToken?forgotPasswordToken=T-1");
            // The redirect from the link is followed by hand, with its Location as the next path.
            var html = await Html(link.Headers.Location.OriginalString);
            var form = Inputs(html);
            // The token from the link must come back as a hidden field, so the post below carries
            // it without the test adding it.
            Assert.Matches("<input [^>]*type=\"hidden\"[^>]*value=\"T-1\"", html);
            foreach (var text in new[] { "YourNewPassword", "YourNewPasswordAgain", "ChangeMyPassword", "ReturnToLoginPage" }) Assert.Contains(text, html);
            // Each call overwrites both password fields in the same dictionary, so every post
            // sends the hidden token with the new pair.
            async Task<(string Location, string Text)> Post(string password, string again)
            {
                form["NewPassword"] = password;
                form["NewPasswordAgain"] = again;
                var answer = await ui.PostForm("/Authentication/ChangePasswordWithToken", form);
                return (answer.Headers.Location?.OriginalString, await answer.Content.ReadAsStringAsync());
            }

            // Passwords that do not match are caught by the UI itself; the count below shows they
            // never reach the API.
            Assert.Contains("NewPasswordandRepeatdoesnotMatch", (await Post("a1", "b2")).Text);
            // The API's ResultMessage is shown in the answered page.
            Assert.Contains("Too weak", (await Post("weak", "weak")).Text);
            Assert.Equal("/Authentication/Login", (await Post("S3cure", "S3cure")).Location);
            // Last picks the accepted post, whose body must pair the link's token with the new
            // password.
            var sent = JObject.Parse(api.Requests.Last(r => r.PathAndQuery.EndsWith("change_password_with_token")).Body);
            Assert.Equal(("T-1", "S3cure"), ((string)sent["Token"], (string)sent["NewPassword"]));
            // Only two calls reach the API: the refused one and the accepted one, but not the
            // mismatched pair.
            Assert.Equal(2, api.Requests.Count(r => r.PathAndQuery.EndsWith("change_password_with_token")));
        }

        /// <summary>
        /// Opened by script with the SSO user's id and name in the query, the pop-up keeps both in
        /// hidden fields and posts the whole form by jQuery. The API receives the four values in
        /// its query string.
        /// </summary>
        [Fact]
        public async Task ChangeInitialPassword_ThePopUpPostsThePasswordsWithTheHiddenIdsByScript()
        {
            api.On("POST /api/v1/user/change_initial_user_password", "{\"ResultCode\":0}");

            var html = await Html("/Authentication/ChangeInitialPassword?ssoUserId=77&ssoUsername=mustchange", byScript: true);
            var form = Inputs(html);
            // The query's values must reappear as hidden fields; the name is matched by value here
            // and by posted key below.
            Assert.Matches("<input [^>]*type=\"hidden\"[^>]*value=\"77\"", html);
            Assert.Matches("<input [^>]*type=\"hidden\"[^>]*value=\"mustchange\"", html);
            Assert.Contains("$.post('/Authentication/ChangeInitialPassword', $(\"#ChangeInitialPasswordForm\").serialize())", html);
            foreach (var text in new[] { "OldPassword", "NewPasswordAgain", "ChangeMyPassword", "Abort", "change-initial-password-message" }) Assert.Contains(text, html);
            form["OldPassword"] = "initial";
            // The chained assignment gives the password and its repeat the same value.
            form["NewPassword"] = form["NewPasswordAgain"] = "S3cure";
            var answer = JObject.Parse(await (await ui.PostForm("/Authentication/ChangeInitialPassword", form)).Content.ReadAsStringAsync());

            // Success means IsSuccessful true with a JSON null InfoMessage. The full answer is the
            // failure message, so a refusal shows why.
            Assert.True((bool)answer["IsSuccessful"] && answer["InfoMessage"].Type == JTokenType.Null, answer.ToString());
            // The API call carries its values in the query string, not the body, so the part after
            // '?' is parsed.
            var sent = HttpUtility.ParseQueryString(api.Requests.Single(r => r.PathAndQuery.Contains("change_initial_user_password")).PathAndQuery.Split('?')[1]);
            // The id arrives as typed; the name and both passwords only equal the typed values
            // after GetAes.
            Assert.Equal(("77", "mustchange", "initial", "S3cure"), (sent["ssoUserId"], sent["ssoUsername"].GetAes(), sent["oldPassword"].GetAes(), sent["newPassword"].GetAes()));
        }
    }
}
