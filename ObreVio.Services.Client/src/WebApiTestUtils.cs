// The token login of the HR REST API (part 001's OAuth password grant at /token) and the session's
// bearer header, as the B2E web UI calls them.
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Http;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using ObreVio.Lib;
using ObreVio.Lib.Constants;
using ObreVio.Lib.Helpers.General;
using ObreVio.Objects.UI;
using ObreVio.Service.Client;

namespace ObreVio.Services.Client
{
    public partial class WebApiTestUtils
    {
        /// <summary>The Authorization header of the signed-in session; an empty list when there is no token.</summary>
        public Dictionary<string, List<string>> GetAuthenticationHeaderParams(ISession currentSession)
        {
            var values = new List<string>();
            var token = currentSession?.GetString(LWebConstants.ACCESS_TOKEN);
            if (string.IsNullOrEmpty(token))
            {
                token = CookieHelper.Exists(LWebConstants.ACCESS_TOKEN) ? LEncryption.GetAes(CookieHelper.Get(LWebConstants.ACCESS_TOKEN)) : null;
            }
            if (!string.IsNullOrEmpty(token)) values.Add(token);
            return new Dictionary<string, List<string>> { { LWebConstants.AUTHORIZATION, values } };
        }

        /// <summary>
        /// Signs in at the API's token endpoint with the user's name and password (base64) or, with
        /// onlyWithSsoUId, with the encrypted SSO login id alone; keeps the bearer token in the session
        /// and fills the login with what the token answer tells of the user.
        /// </summary>
        public async Task<Dictionary<string, List<string>>> GetAuthenticationHeaderParams(ISession currentSession, B2ELoginDTO b2eLogin, int appSettingCompanyId = 0, bool onlyWithSsoUId = false)
        {
            var form = new Dictionary<string, string>
            {
                { "grant_type", "password" },
                { "username", onlyWithSsoUId ? string.Empty : Base64(b2eLogin.UserName) },
                { "password", onlyWithSsoUId ? string.Empty : Base64(b2eLogin.Password) },
                { "uId", onlyWithSsoUId ? b2eLogin.UId : string.Empty },
                { "ipAddress", b2eLogin.IpAddress ?? string.Empty },
                { "company", string.IsNullOrEmpty(b2eLogin.Company) ? appSettingCompanyId.ToString() : b2eLogin.Company },
                { "computerName", b2eLogin.ComputerName ?? string.Empty }
            };
            var content = new FormUrlEncodedContent(form);
            var client = new RestServiceClient();
            var response = await client.CallRestServiceAsync<JObject>(new RestRequestParameter(TestConstants.WebApiURL + "/token", HttpMethod.Post, null, content, "error_description"));
            if (!response.HasSucceeded)
            {
                if (response.Error.Content == null) throw response.Error;
                throw ToLoginException(response.Error.Message);
            }
            var answer = (JObject)response.ResultObject;
            if (answer["access_token"] == null) throw new Exception(response.Error?.Message ?? "invalid_grant");
            currentSession.SetString(LWebConstants.ACCESS_TOKEN, "Bearer " + (string)answer["access_token"]);
            b2eLogin.NameSurname = (string)answer["name_surname"];
            b2eLogin.EmployeeId = (string)answer["employee_id"];
            b2eLogin.IsHrAdmin = string.Equals((string)answer["is_hradmin"], "true", StringComparison.OrdinalIgnoreCase);
            b2eLogin.IsSupervisor = string.Equals((string)answer["is_supervisor"], "true", StringComparison.OrdinalIgnoreCase);
            if (int.TryParse((string)answer["company"], out var companyId)) b2eLogin.CompanyId = companyId;
            if (int.TryParse((string)answer["ssouser_id"], out var ssoUserId)) b2eLogin.SsoUserId = ssoUserId;
            if (TimeSpan.TryParse((string)answer["expire_time"], out var expire)) b2eLogin.ExpireTime = expire;
            else if (answer["expires_in"] != null) b2eLogin.ExpireTime = TimeSpan.FromSeconds((double)answer["expires_in"]);
            b2eLogin.ExpireDateTime = DateTime.Now.Add(b2eLogin.ExpireTime);
            return GetAuthenticationHeaderParams(currentSession);
        }

        /// <summary>
        /// The token endpoint's refusal carries the API error as JSON in error_description: a user who
        /// must change the password gets ChangePasswordException, any other refusal its details as message.
        /// </summary>
        static Exception ToLoginException(string errorDescription)
        {
            JObject error = null;
            try { error = JObject.Parse(errorDescription); } catch (JsonException) { }
            if (error == null) return new Exception(errorDescription);
            var info = error["CustomInfoModel"] as JObject;
            if (info != null && (int?)info["Code"] == (int)ObreVio.Objects.Enums.ResultCodes.ChangePassword)
            {
                var data = info["Data"] as JObject;
                return new ChangePasswordException((string)error["Details"])
                {
                    SsoUserId = (string)data?[LWebConstants.SSO_USER_ID],
                    SsoUsername = (string)data?[LWebConstants.SSO_USERNAME]
                };
            }
            return new Exception((string)error["Details"] ?? (string)error["Message"]);
        }

        static string Base64(string text) => Convert.ToBase64String(Encoding.UTF8.GetBytes(text ?? string.Empty));
    }

    public class ChangePasswordException : Exception
    {
        public ChangePasswordException(string message) : base(message) { }
        public string SsoUserId { get; set; }
        public string SsoUsername { get; set; }
    }
}

namespace ObreVio.Service.Client
{
    /// <summary>Extra information of an answer: a code and named values (same shape as the API's).</summary>
    public class CustomInfoModel
    {
        public int Code { get; set; }
        public IDictionary<string, string> Data { get; set; } = new Dictionary<string, string>();
    }

    public enum CustomInfoModelCode
    {
        ExceptionOccured = 0,
        LogoRestClientException = 1,
        ShouldHaveChangedPassword = 2
    }
}
