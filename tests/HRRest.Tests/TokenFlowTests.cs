using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Security.Claims;
using System.Text;
using System.Threading.Tasks;
using Dorlevel.Framework.Persister;
using Dorlevel.Framework.SsoService.SsoContracts.Enums;
using Dorlevel.HR.DTO.Employee;
using Dorlevel.HR.Entity;
using Dorlevel.HR.Entity.Employee;
using Dorlevel.HR.Entity.User;
using HR.Rest.Core.Security.OAuth;
using HR.Rest.Core.Security.SSO;
using HR.Rest.WebApi;
using Microsoft.Owin;
using Microsoft.Owin.Security;
using Microsoft.Owin.Security.Infrastructure;
using Newtonsoft.Json.Linq;
using Owin;
using Xunit;

namespace HRRest.Tests
{
    /// <summary>
    /// The token endpoint and bearer tokens of the host's pipeline. The licence step refuses (the
    /// SSO stand-in licenses nothing); behind it the session is opened by OAuthCache and carried on
    /// with refresh tokens.
    /// </summary>
    public class TokenFlowTests : IClassFixture<HostFixture>
    {
        /// <summary>
        /// Static because xUnit builds a new instance for each test; the pipeline is configured
        /// once and every later instance reuses it.
        /// </summary>
        private static AppBuilder _app;

        public TokenFlowTests(HostFixture host)
        {
            SsoStandIn.Ensure();
            // Only the first construction builds the pipeline. SsoStandIn.Ensure above still runs
            // for every test.
            if (_app != null) return;
            _app = new AppBuilder();
            Startup.ConfigurePipeline(_app, host.Configuration);
        }

        /// <summary>
        /// Sends one request through the pipeline without a socket. The form text becomes a UTF-8
        /// body with the given content type, and a bearer token becomes an "Authorization: Bearer
        /// …" header.
        /// </summary>
        private async Task<(int Status, string Body)> Send(string method, string path, string form = null, string bearer = null, string type = "application/x-www-form-urlencoded")
        {
            // The host and port only fill in the request's URI. RemoteIpAddress is set because
            // nothing else supplies it when no connection exists.
            var request = new OwinRequest { Method = method, Uri = new Uri("http://127.0.0.1:9000" + path), RemoteIpAddress = "127.0.0.1" };
            if (form != null)
            {
                request.Body = new MemoryStream(Encoding.UTF8.GetBytes(form));
                request.Headers["Content-Type"] = new[] { type };
            }
            if (bearer != null) request.Headers["Authorization"] = new[] { "Bearer " + bearer };
            var response = new OwinResponse();
            await _app.Invoke(new OwinContext(request, response));
            return (response.StatusCode, Encoding.UTF8.GetString(((MemoryStream)response.Body).ToArray()));
        }

        /// <summary>
        /// The password grant in these tests carries the user name and password Base64-encoded from
        /// UTF-8; for example, "admin" is sent as "YWRtaW4=".
        /// </summary>
        private static string Base64(string s) => Convert.ToBase64String(Encoding.UTF8.GetBytes(s));

        /// <summary>
        /// Seeds user 7 (SSO user 1, employee 70, HR admin) and employee 71, whose supervisor is
        /// 70. SaveOrUpdate lets a second call rewrite the same rows without failing.
        /// </summary>
        private static void SeedEmployee()
        {
            using (var persister = new NPersister())
            {
                var s = persister.Session;
                s.SaveOrUpdate(new HRUserBaseEntity { UserId = 7, SsoUserId = 1, Company = "1RCNIK", EmployeeId = 70, UserName = "admin", HrAdmin = 1, IsAdmin = Dorlevel.Framework.Entity.Common.YesNoEnum.No });
                s.SaveOrUpdate(new EmployeeAllEntity { EmployeeId = 70, EmployeeNo = "E070", Name = "Ayse", Surname = "Kaya", Active = YesNoEnum.Yes, EntityId = 1 });
                s.SaveOrUpdate(new EmployeeAllEntity { EmployeeId = 71, EmployeeNo = "E071", Name = "Can", Surname = "Demir", Active = YesNoEnum.Yes, SupervisorId = 70, EntityId = 1 });
                persister.Commit();
                s.Clear();
            }
        }

        [Fact]
        public async Task The_token_endpoint_answers_the_licence_error()
        {
            // A well-formed password grant still stops at the licence step. It is answered with
            // status 400 and the error "license_error", so it never reaches OAuthCache.
            var (status, body) = await Send("POST", "/token", $"grant_type=password&username={Base64("admin")}&password={Base64("admin")}");

            Assert.Equal(400, status);
            Assert.Equal("license_error", (string)JObject.Parse(body)["error"]);
        }

        [Fact]
        public void A_wrong_password_is_a_failed_sign_in_with_the_sso_message()
        {
            // The SSO message for a wrong password comes back unchanged in ErrorDesc, and
            // IsSuccessful stays false.
            var auth = OAuthCache.Instance.LogIn(new LoginInfo { UserName = "admin", Password = "wrong", CompanyId = 3 });

            Assert.False(auth.IsSuccessful);
            Assert.Equal("Şifre hatalı.", auth.ErrorDesc);
        }

        [Fact]
        public void A_signed_in_user_who_signs_in_again_is_checked_by_the_sso_service()
        {
            SeedEmployee();
            // This first LogIn opens the session. The next two calls then meet a user who is
            // already signed in: the same password succeeds again, but a wrong one still fails, so
            // an open session does not skip the password check.
            OAuthCache.Instance.LogIn(new LoginInfo { UserName = "admin", Password = "admin", CompanyId = 1 });

            Assert.True(OAuthCache.Instance.LogIn(new LoginInfo { UserName = "admin", Password = "admin", CompanyId = 1 }).IsSuccessful);
            Assert.False(OAuthCache.Instance.LogIn(new LoginInfo { UserName = "admin", Password = "wrong", CompanyId = 1 }).IsSuccessful);
        }

        [Fact]
        public async Task A_forgotten_password_is_changed_with_the_mailed_one_time_token_and_the_new_one_signs_in()
        {
            var mail = Path.Combine(Path.GetTempPath(), "hrrest-mail-" + Path.GetRandomFileName());
            SsoStandIn.Setting("MailPickupDirectory", mail);
            using (var persister = new NPersister())
            {
                persister.Session.SaveOrUpdate(new HRUserBaseEntity { UserId = 8, SsoUserId = 2, Company = "1RCNIK", EmployeeId = 80, UserName = "deniz" });
                persister.Session.SaveOrUpdate(new EmployeeAllEntity { EmployeeId = 80, EmployeeNo = "E080", Name = "Deniz", Surname = "Ak", Active = YesNoEnum.Yes, EntityId = 1 });
                persister.Commit();
            }
            using (var persister = new NPersister())
            {
                // The work e-mail is set in a second persister session, after the employee 80 row
                // has been committed by the first one.
                persister.Session.Get<EmployeeCommuncationDTO>(80).WorkEmail = "deniz@example.test";
                persister.Commit();
            }
            Func<string, string, Task<(int Status, string Body)>> post = (path, json) => Send("POST", "/api/v1/user/" + path, json, type: "application/json");
            Func<string, string, Task<int>> code = async (path, json) => (int)JObject.Parse((await post(path, json)).Body)["ResultCode"];

            // An unknown address gives status 500. "Deniz@…" differs from the stored "deniz@…"
            // only in case and is found, so the lookup ignores case.
            Assert.Equal(500, (await post("send_forgot_password_email", "{\"EmailAddress\":\"nobody@example.test\"}")).Status);
            Assert.Equal(200, (await post("send_forgot_password_email", "{\"EmailAddress\":\"Deniz@example.test\"}")).Status);
            // The token is taken from the forgotPasswordToken query parameter of the link in the
            // mail.
            var token = Regex.Match(File.ReadAllText(Directory.GetFiles(mail, "*.eml").Single()), "ValidateForgotPasswordToken\\?forgotPasswordToken=(\\w+)").Groups[1].Value;

            // ResultCode 0 means success and 7 means an unknown token. Using the same change
            // request a second time gives 7, so a token works only once, and the SSO service then
            // accepts the new password.
            Assert.Equal(0, await code("validate_forgot_password_token", "\"" + token + "\""));
            Assert.Equal(7, await code("validate_forgot_password_token", "\"made-up\""));
            var change = "{\"Token\":\"" + token + "\",\"NewPassword\":\"n3w-pass\",\"NewPasswordAgain\":\"n3w-pass\"}";
            Assert.Equal(0, await code("change_password_with_token", change));
            Assert.Equal(7, await code("change_password_with_token", change));
            Assert.Equal(ResultCodes.Success, SsoWebApiManager.VerifyUser(new LoginInfo { UserName = "deniz", Password = "n3w-pass" }).ResultCode);
        }

        [Fact]
        public async Task Behind_the_licence_a_session_gets_tokens_refreshes_them_and_reads_me()
        {
            SeedEmployee();
            var login = new LoginInfo { UserName = "admin", Password = "admin", CompanyId = 1 };
            // LogIn fills the LoginInfo from the seeded rows. EmployeeId is 70, Name joins Name
            // and Surname into "Ayse Kaya", IsHRAdmin follows HrAdmin = 1, and Supervises lists
            // 71, the employee whose SupervisorId is 70.
            var auth = OAuthCache.Instance.LogIn(login);

            Assert.True(auth.IsSuccessful, auth.ErrorDesc);
            Assert.Equal(70, login.EmployeeId);
            Assert.Equal("Ayse Kaya", login.Name);
            Assert.True(login.IsHRAdmin);
            Assert.Equal(new[] { 71 }, login.Supervises);

            // The ticket the provider issues for this session after the licence step.
            var identity = new ClaimsIdentity("Bearer");
            identity.AddClaim(new Claim("sub", login.UserName));
            // expire_time is the access-token lifetime as TimeSpan text; for example, 20 minutes
            // is written "00:20:00".
            var ticket = new AuthenticationTicket(identity, new AuthenticationProperties(new Dictionary<string, string>
            {
                { "as:client_id", "" }, { "username", login.UserName }, { "name_surname", login.Name }, { "ssouser_id", login.SsoUserId.ToString() },
                { "company", "1" }, { "employee_id", "70" }, { "is_hradmin", "True" }, { "is_supervisor", "True" },
                { "expire_time", Startup.OAuthOptions.AccessTokenExpireTimeSpan.ToString() }
            }));
            var create = new AuthenticationTokenCreateContext(new OwinContext(), Startup.OAuthOptions.RefreshTokenFormat, ticket);
            // CreateAsync sets create.Token, the refresh token that the next request redeems.
            await Startup.OAuthOptions.RefreshTokenProvider.CreateAsync(create);

            // Redeeming the refresh token returns status 200 and the employee_id carried in the
            // ticket. It also issues a new refresh token, and the new access token is the one
            // OAuthCache now holds for this login.
            var (status, body) = await Send("POST", "/token", "grant_type=refresh_token&refresh_token=" + create.Token);
            Assert.Equal(200, status);
            var token = JObject.Parse(body);
            Assert.Equal("70", (string)token["employee_id"]);
            Assert.NotEqual(create.Token, (string)token["refresh_token"]);
            Assert.Equal((string)token["access_token"], OAuthCache.Instance.GetAuthInfo(login).AccessToken);

            var (meStatus, me) = await Send("GET", "/api/v1/me", bearer: (string)token["access_token"]);
            Assert.Equal(200, meStatus);
            Assert.Equal(70, (int)JObject.Parse(me)["LoginInfo"]["EmployeeId"]);

            // A made-up bearer gets status 401. The refresh token that was already redeemed gets
            // status 400, so each refresh token is good for one use.
            Assert.Equal(401, (await Send("GET", "/api/v1/me", bearer: "forged")).Status);
            Assert.Equal(400, (await Send("POST", "/token", "grant_type=refresh_token&refresh_token=" + create.Token)).Status);
        }
    }
}
