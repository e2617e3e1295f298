/*
 * Handles the OAuth token endpoint for password grants and refresh-token grants, using OAuthCache
 * and the SSO service. GrantResourceOwnerCredentials checks the REST license and builds a
 * LoginInfo from the credentials and form fields. Under a shared lock it either logs in fresh or
 * revalidates a cached session, then issues a ticket whose properties carry the user's details.
 * TokenEndpoint copies those properties into the token response, and TokenEndpointResponse records
 * the issued access token and its lifetime in the cache. GrantRefreshToken finds the session
 * through the same property keys and accepts the refresh token only if its hash matches the cached
 * one.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Claims;
using System.Threading.Tasks;
using Microsoft.Owin;
using Microsoft.Owin.Security.OAuth;
using HR.Rest.Core.Security.OAuth;
using Dorlevel.HR.Lib.Extensions;
using Dorlevel.HR.Lib;
using HR.Rest.Core.Exceptions;
using Dorlevel.Framework.Diagnostics.Tracing;
using Dorlevel.Framework.Types;
using Dorlevel.Framework.Utils.Extensions;
using HR.Rest.Core.Helpers;
using Dorlevel.HR.Resource;
using Dorlevel.Framework.Resource;
using HR.Rest.Core.Models.Common;
using Dorlevel.HR.Lib.Constants;

namespace HR.Rest.WebApi.Providers
{
    public class ApplicationAuthorizationServerProvider : OAuthAuthorizationServerProvider
    {
        public override Task ValidateClientAuthentication(OAuthValidateClientAuthenticationContext context)
        {
            // Every client is accepted without a client id or secret check. Credentials are
            // checked only in GrantResourceOwnerCredentials.
            context.Validated();
            return Task.FromResult<object>(null);
        }

        /// <summary>
        /// Shared by all requests, it serializes the cache lookup and the login, so two concurrent
        /// token requests for the same user cannot both find no cached session and both log in.
        /// </summary>
        static readonly object lockObj = new object();

        public override async Task GrantResourceOwnerCredentials(OAuthGrantResourceOwnerCredentialsContext context)
        {
            // Lets a page from any origin read the token response.
            context.OwinContext.Response.Headers.Add("Access-Control-Allow-Origin", new[] { "*" });

            //Check license
            if (!LicenseHelper.CheckRestLicense())
            {
                // Without a license, no form is read and no login is attempted. The client gets
                // license_error with a translated message.
                var error = new ApiError
                {
                    Message = "license_error",
                    Details = NLanguageResource.Translate(LangEmployee.EDorleVelLicenseNo)
                };

                context.SetCustomError(error);
                return;
            }

            var form = await context.Request.ReadFormAsync();
            // An empty or missing uId is kept as it is; any other value goes through
            // Encryption.GetAes. A non-empty UId later skips the SSO check of a cached session.
            var uId = string.IsNullOrEmpty(form["uId"]) ? form["uId"] : Encryption.GetAes(form["uId"], false);
            var callFromJava = SettingsHelper.DontUseJavaAsLogin;
            // When DontUseJavaAsLogin is set, IpAddress is always empty. Otherwise the form's
            // ipAddress is used, with the IPv6 loopback "::1" recorded as "localhost".
            var platformType = callFromJava ? string.Empty :
                                string.IsNullOrEmpty(form["ipAddress"]) ? string.Empty :
                                    form["ipAddress"] == "::1" ? "localhost" : form["ipAddress"];

            // A missing company gives CompanyId 0.
            var companyId = !String.IsNullOrEmpty(form["company"]) ? form["company"].ToInt() : 0;
            // Any non-empty mobile value marks the request as mobile. That selects the MOBILE
            // portal type and forces a fresh session below.
            var isMobileDevice = !string.IsNullOrEmpty(form["mobile"]);
            var computerName = callFromJava ? "Mobile Client" : (String.IsNullOrEmpty(form["computerName"]) ? string.Empty : form["computerName"]);

            // User name and password arrive through TryParseBase64 before they reach the cache.
            var loginInfo = new LoginInfo
            {
                UserName = context.UserName.TryParseBase64(),
                Password = context.Password.TryParseBase64(),
                CompanyId = companyId,
                UId = uId,
                ComputerName = computerName,
                IpAddress = platformType,
                PortalType = isMobileDevice ? Dorlevel.HR.Entity.Common.PortalTypeEnum.MOBILE : Dorlevel.HR.Entity.Common.PortalTypeEnum.LOGOGO
            };

            try
            {
                NSingleton<NTrace>.Instance().Info($"Access Token Request => UserName : {loginInfo.UserName}  , Company: {loginInfo.CompanyId}");
                AuthResult authData = null;

                lock (lockObj)
                {
                    var authInfoExist = OAuthCache.Instance.GetAuthInfo(loginInfo);
                    // With no cached session, this is a fresh login. On failure the client gets
                    // invalid_grant with the custom code and, when known, the encrypted SSO
                    // identity.
                    if (authInfoExist.NotAssigned())
                    {
                        // If some Error Arise returns Login is false.
                        authData = OAuthCache.Instance.LogIn(loginInfo);
                        if (!authData.IsSuccessful)
                        {
                            NSingleton<NTrace>.Instance().Error($"Access Token Request => Login Error. UserName : {loginInfo.UserName}, Company: {loginInfo.CompanyId}, Error Description : {authData.ErrorDesc}");
                            var error = CreateApiErrorForUnSuccessfulLogin(authData);

                            context.SetCustomError(error);
                            if (authData.ErrorDesc != null) //not logged in
                            {
                                ErrorExtensions.LogMessageToElmah(authData.ErrorDesc);
                            }
                            return;
                        }
                    }
                    else
                    {
                        //a password login is verified by the SSO service, as a new login is
                        var verified = string.IsNullOrEmpty(loginInfo.UId) ? HR.Rest.Core.Security.SSO.SsoWebApiManager.VerifyUser(loginInfo) : null;
                        // verified stays null when a UId was supplied, so only password logins are
                        // checked against SSO here. A non-success result code ends the request
                        // with the SSO message, localized.
                        if (verified != null && verified.ResultCode != Dorlevel.Framework.SsoService.SsoContracts.Enums.ResultCodes.Success)
                        {
                            NSingleton<NTrace>.Instance().Error($"Access Token Request => Login Error. UserName : {loginInfo.UserName}, Company: {loginInfo.CompanyId}, Error Description : {verified.ResultMessage}");
                            context.SetCustomError(new ApiError
                            {
                                Message = "invalid_grant",
                                Details = verified.ResultMessage.ConvertToLocalizedMessage()
                            });
                            return;
                        }

                        //check login 
                        authData = OAuthCache.Instance.CheckLogin(authInfoExist.LoginInfo);

                        // The check runs on the cached session's own LoginInfo. If it fails, that
                        // same cached LoginInfo is logged in again rather than the submitted one.
                        if (!authData.IsSuccessful)
                        {
                            //create new login
                            authData = OAuthCache.Instance.LogIn(authInfoExist.LoginInfo);
                            if (!authData.IsSuccessful)
                            {
                                NSingleton<NTrace>.Instance().Error($"Access Token Request => Login Error. UserName : {loginInfo.UserName}, Company: {loginInfo.CompanyId}, Error Description : {authData.ErrorDesc}");
                                context.SetCustomError(new ApiError
                                {
                                    Message = "invalid_grant",
                                    Details = authData.ErrorDesc
                                });
                                return;
                            }
                        }

                        //mobile device her zaman ayni cihaz gonderir. eğer geçmiş bir oturum varsa onu da sonlandir.
                        if (isMobileDevice)
                        {
                            // On mobile the old session is always logged off and a new one is
                            // built from the submitted loginInfo, even when the cached session
                            // passed its check.
                            OAuthCache.Instance.LogOff(authInfoExist.LoginInfo);
                            authData = OAuthCache.Instance.LogIn(loginInfo);
                            if (!authData.IsSuccessful)
                            {
                                NSingleton<NTrace>.Instance().Error($"Access Token Request => Login Error. UserName : {loginInfo.UserName}, Company: {loginInfo.CompanyId}, Error Description : {authData.ErrorDesc}");
                                context.SetCustomError(CreateApiErrorForUnSuccessfulLogin(authData));
                                return;
                            }
                        }
                        else
                        {
                            // On other clients the cached LoginInfo replaces the submitted one, so
                            // the claims and properties below describe the cached session.
                            loginInfo = authInfoExist.LoginInfo;
                            NSingleton<NTrace>.Instance().Info($"Access Token Request => Access Token Exist, Set As Logged In. UserName : {loginInfo.UserName} ,Company : {loginInfo.CompanyId}");
                        }
                    }
                }

                // "sub" carries the user name, and the role claim is either "supervisor" or
                // "employee" depending on IsSuperVisor.
                var oAuthIdentity = new ClaimsIdentity(context.Options.AuthenticationType);
                oAuthIdentity.AddClaim(new Claim("sub", loginInfo.UserName));
                oAuthIdentity.AddClaim(new Claim(ClaimTypes.Role, loginInfo.IsSuperVisor ? "supervisor" : "employee"));

                // Validation successful
                context.Validated(oAuthIdentity);

                // GrantRefreshToken and TokenEndpointResponse read back the keys "username",
                // "company" and "employee_id", so renaming them breaks both. TokenEndpoint echoes
                // every entry to the client, and expire_time sends the lifetime as TimeSpan text.
                var props = new Dictionary<string, string>
                {
                    // New Properties can be added if needed
                    {"as:client_id", context.ClientId ?? string.Empty},
                    {"username", loginInfo.UserName},
                    {"name_surname", loginInfo.Name},
                    {"ssouser_id", loginInfo.SsoUserId.ToString()},
                    {"company", loginInfo.CompanyId.ToString()},
                    {"employee_id", loginInfo.EmployeeId.ToString()},
                    {"is_hradmin", loginInfo.IsHRAdmin.ToString()},
                    {"is_supervisor", loginInfo.IsSuperVisor.ToString()},
                    {"expire_time", Startup.OAuthOptions.AccessTokenExpireTimeSpan.ToString()}
                };
                var authenticationProperties = new Microsoft.Owin.Security.AuthenticationProperties(props);
                var authenticationTicket =
                        new Microsoft.Owin.Security.AuthenticationTicket(oAuthIdentity, authenticationProperties);

                // Validating again with a full ticket replaces the identity-only validation above,
                // so these properties travel with the issued token.
                context.Validated(authenticationTicket);
            }
            catch (Exception ex)
            {
                // An exception from the cache, SSO or claim building becomes login_error carrying
                // the exception message.
                NSingleton<NTrace>.Instance().Error($"Login Error on Access Token Request => UserName : {loginInfo.UserName}  , Company : {loginInfo.CompanyId}", ex);
                context.SetCustomError(new ApiError
                {
                    Message = "login_error",
                    Details = ex.Message
                });
            }
        }

        /// <summary>
        /// Builds the invalid_grant error for a failed login, carrying AuthResult's ErrorDesc and
        /// CustomCode. When the failed login names an SSO user, it adds that user's SSO id and user
        /// name, each passed through Encryption.GetAes with true. UserController's
        /// ChangeInitialUserPassword takes an SSO user id and user name and runs them through
        /// Encryption.GetAes.
        /// </summary>
        private ApiError CreateApiErrorForUnSuccessfulLogin(AuthResult authData)
        {
            var error = new ApiError()
            {
                Message = "invalid_grant",
                Details = authData.ErrorDesc,
                CustomInfoModel = new CustomInfoModel
                {
                    Code = authData.CustomCode
                }
            };

            if (authData.AuthInfo != null && authData.AuthInfo.LoginInfo != null && authData.AuthInfo.LoginInfo.SsoUserId != 0 && !string.IsNullOrEmpty(authData.AuthInfo.LoginInfo.UserName))
            {
                error.CustomInfoModel.Data = new Dictionary<string, string>
                {
                    { LWebConstants.SSO_USER_ID, Encryption.GetAes(authData.AuthInfo.LoginInfo.SsoUserId.ToString(), true) },
                    { LWebConstants.SSO_USERNAME, Encryption.GetAes(authData.AuthInfo.LoginInfo.UserName, true) }
                };
            }
            return error;
        }

        public override async Task GrantRefreshToken(OAuthGrantRefreshTokenContext context)
        {
            // These values come from the ticket properties written during the password grant.
            var userName = context.Ticket.Properties.Dictionary["username"];
            var company = context.Ticket.Properties.Dictionary["company"];
            var employeeId = context.Ticket.Properties.Dictionary["employee_id"];
            var form = await context.Request.ReadFormAsync();
            NSingleton<NTrace>.Instance().Info($"Refresh Token Request => UserName : {userName} ,Company : {company}, EmployeeId : {employeeId}");

            // The session is looked up by user name, company and employee id, the same details the
            // cache holds for the login.
            var authData = OAuthCache.Instance.GetAuthInfo(new LoginInfo
            {
                UserName = userName,
                CompanyId = Convert.ToInt32(company),
                EmployeeId = employeeId.ToInt()
            });

            // Only a hash of the submitted refresh_token is compared with the cached
            // RefreshTokenInfo.Id. A mismatch rejects the refresh with invalid_clientId.
            if (authData.RefreshTokenInfo.Id != Hash.GetHash(form["refresh_token"]))
            {
                NSingleton<NTrace>.Instance().Error($"Refresh Token Request => Invalid RefreshToken. UserName : {userName} ,Company : {company}, EmployeeId : {employeeId}");
                context.SetCustomError(new ApiError
                {
                    Message = "invalid_clientId",
                    Details = "Refresh token is issued to a different clientId."
                });
                return;
            }

            var newIdentity = new ClaimsIdentity(context.Ticket.Identity);
            // Any existing "newClaim" is removed before it is added again, so repeated refreshes
            // never leave duplicate claims.
            var claim = newIdentity.Claims.FirstOrDefault(c => c.Type == "newClaim");
            if (claim != null)
            {
                newIdentity.RemoveClaim(claim);
            }

            newIdentity.AddClaim(new Claim("newClaim", "newValue"));

            // The original properties are reused unchanged, so the username, company and
            // employee_id keys survive every refresh.
            var newTicket = new Microsoft.Owin.Security.AuthenticationTicket(newIdentity, context.Ticket.Properties);
            context.Validated(newTicket);
        }

        public override Task TokenEndpoint(OAuthTokenEndpointContext context)
        {
            // Every ticket property becomes a top-level field of the token response JSON alongside
            // access_token.
            foreach (var property in context.Properties.Dictionary)
            {
                context.AdditionalResponseParameters.Add(property.Key, property.Value);
            }

            return Task.FromResult<object>(null);
        }

        public override Task TokenEndpointResponse(OAuthTokenEndpointResponseContext context)
        {
            NSingleton<NTrace>.Instance().Info($"Access Token Request => Access Token Created. UserName : {context.Properties.Dictionary["username"]} ,Company : {context.Properties.Dictionary["company"]}, EmployeeId: {context.Properties.Dictionary["employee_id"]}");
            // company holds CompanyId as decimal text, written by ToString in the password grant.
            var companyId = Convert.ToInt32(context.Properties.Dictionary["company"]);
            var loginInfo = new LoginInfo
            {
                UserName = context.Properties.Dictionary["username"],
                CompanyId = companyId,
            };

            // Takes the entry at position 9 of the response parameters as the creation time. This
            // depends on the order in which the parameters were filled, so adding or reordering
            // ticket properties shifts which entry is parsed.
            var createdAt = DateTime.Parse(context.AdditionalResponseParameters.ToList()[9].Value.ToString());
            var expiresAt = createdAt.Add(Startup.OAuthOptions.AccessTokenExpireTimeSpan);
            // Stores the access token and its validity window, creation time plus the configured
            // lifetime, against the session found by user name and company.
            OAuthCache.Instance.UpdateAuthInfo(loginInfo, context.AccessToken, createdAt, expiresAt);

            return Task.FromResult<object>(null);
        }
    }
}
