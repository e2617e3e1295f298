/*
 * Runs the sign-in and password screens of an HR web front end by calling a remote Web API over
 * REST and turning each reply into a view, a redirect or a JSON answer for AJAX calls. A GET of
 * Login first asks the API whether an SSO session is already active and, if it is, hands the
 * encrypted uId to LoginWithActiveSsoSession; otherwise it shows the form. Both sign-in paths
 * fetch product configuration, push the current culture to the API, build authentication headers
 * for the session, and then run ManageAfterLoginOperations. That method loads settings (cached
 * app-wide under "settings"), view data and page links into the session, signs the user in with
 * claims, and stores the access token in an encrypted cookie. The remaining actions cover
 * forgotten-password tokens, password changes, the profile photo, logout and a login check, each
 * calling one API endpoint.
 */
using ObreVio.Controllers;
using System.DirectoryServices.AccountManagement;
using ObreVio.Lib.Helpers.General;
using ObreVio.Resources.PCR;
using ObreVio.Services.Client.SsoServiceResponse;
using ObreVio.Lib;
using ObreVio.Lib.Constants;
using ObreVio.Lib.Extensions;
using ObreVio.Service.Client;
using ObreVio.Services.Client;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Security.Claims;
using System.Text;
using System.Threading.Tasks;
using ObreVio.B2E.UI.Configuration;
using ObreVio.B2E.UI.CustomLocalizationServices;
using ObreVio.B2E.UI.Extensions;
using ObreVio.B2E.UI.Helpers;
using ObreVio.B2E.UI.Models;
using ObreVio.Objects;
using ObreVio.Objects.Domain;
using ObreVio.Objects.Domain.Authentication;
using ObreVio.Objects.Enums;
using ObreVio.Objects.UI;
using ObreVio.Objects.UI.ViewData;
using Microsoft.AspNetCore.Authentication;
using Microsoft.AspNetCore.Authentication.Cookies;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Localization;
using Microsoft.AspNetCore.Mvc;
using Microsoft.Extensions.Caching.Memory;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Options;
using Newtonsoft.Json;

namespace ObreVio.B2E.UI.Controllers.HRController
{
    /// <summary>
    /// Keeps no per-user state in fields. Each action rebuilds its authentication headers from
    /// HttpContext.Session, so anything a later call needs must already have been put into the
    /// session or the cookies.
    /// </summary>
    public class AuthenticationController : LHrController
    {
        /// <summary>
        /// The logger goes both to the base controller and to this class; settings are read once,
        /// here, through IOptions.Value.
        /// </summary>
        public AuthenticationController(IControllerLocalizerService localizer,
            IMemoryCache cache,
                IOptions<AppSettings> settings,
                        IHttpContextAccessor accessor,
                                    ILogger<AuthenticationController> logger) : base(logger)
        {
            // A fresh RestServiceClient is created for every controller instance, and ASP.NET Core
            // creates a controller for each request.
            this.client = new RestServiceClient();
            this._localizer = localizer;
            this._cache = cache;
            this._appSettings = settings.Value;
            this._accessor = accessor;
            this._logger = logger;
        }

        [AllowAnonymous]
        public async Task<IActionResult> Login(string returnUrl = null)
        {
            // The SSO check runs before any configuration is fetched, so a user with a live SSO
            // session never sees the form. GetActiveSsoSessionUId swallows its own errors and
            // returns null, which falls through to the form.
            var activeSsoSessionUId = await GetActiveSsoSessionUId();
            if (activeSsoSessionUId.Assigned())
            {
                // The uId is AES-encrypted before it goes into the query string; ValidateUId in
                // LoginWithActiveSsoSession decrypts it again only to check it is not empty.
                return RedirectToAction(nameof(LoginWithActiveSsoSession), nameof(AuthenticationController).RemoveController(), new { uId = activeSsoSessionUId.GetAes(encrypt: true) });
            }

            LoginRootDTO model = new LoginRootDTO
            {
                B2ELogin = new B2ELoginDTO(),
                ReturnUrl = returnUrl
            };

            // Without product configuration no later API call can be set up. A
            // LogoRestClientException carries both a friendly and a technical message to the error
            // page through TempData, while any other exception is only logged before the same
            // redirect.
            try
            {
                await InitWebApiProductConf();
            }
            catch (LogoRestClientException ex)
            {
                TempData.Put("LoginExceptionFriendlyMessage", ex.UserFriendlyMessage);
                TempData.Put("LoginExceptionMessage", ex.Message);
                return RedirectToAction(nameof(ErrorController.LoginErrorContent), nameof(ErrorController).RemoveController());
            }
            catch(Exception ex)
            {
                _logger.LogError(ex, nameof(Login));
                return RedirectToAction(nameof(ErrorController.LoginErrorContent), nameof(ErrorController).RemoveController());
            }

            // On a first visit there is no culture cookie. The culture comes from the B2E
            // initial-language setting, is saved for a year, is applied to the current thread for
            // this render, and InitialLanguageReload tells the view to reload once.
            if(!CookieHelper.Exists(CookieRequestCultureProvider.DefaultCookieName))
            {
                string initialCulture = GetB2eInitialCultureFromSetting();
                model.SelectedCulture = initialCulture;
                SaveCultureInCookie(initialCulture);
                Lib.CultureHelper.SetCurrentThreadCulture(initialCulture);
                model.InitialLanguageReload = true;
            }
            else
            {
                // On later visits the cookie decides the culture, so a language the user picked
                // earlier wins over the setting.
                model.SelectedCulture = GetCurrentCultureFromCookie();
            }

            // did user ask system to remember the value entered for full name and password
            if (CookieHelper.Exists(LWebConstants.LOGIN_CREDENTIALS))
            {
                // The cookie read here is the one RememberCredentials writes after a successful
                // form login.
                ParseCredentialsInto(model.B2ELogin);
            }
            return View(model);
        }

        /// <summary>
        /// Returns a uId only when the check_login call succeeded, returned an object, reported
        /// IsSuccessful, and has both AuthInfo and LoginInfo assigned. In every other case,
        /// including an exception, it returns null. The exception is logged at information level
        /// only, so an unreachable API still lets the login form appear.
        /// </summary>
        private async Task<string> GetActiveSsoSessionUId()
        {
            string uId = null;
            try
            {
                var webApiTestUtils = new WebApiTestUtils();
                // The overload that takes only the session returns the dictionary directly. The
                // overloads that also take a login DTO are awaited.
                Dictionary<string, List<string>> restHeaders = webApiTestUtils.GetAuthenticationHeaderParams(HttpContext.Session);
                var result = await this.client.CallRestServiceAsync<AuthResult>
                    (
                        new RestRequestParameter
                        (
                            $"{TestConstants.WebApiURL}/api/v1/user/check_login",
                            HttpMethod.Get,
                            headers: restHeaders
                        )
                    );
                if (result.HasSucceeded && result.ResultObject != null)
                {
                    AuthResult authResult = (AuthResult)result.ResultObject;
                    if (authResult.IsSuccessful && authResult.AuthInfo.Assigned() && authResult.AuthInfo.LoginInfo.Assigned())
                    {
                        uId = authResult.AuthInfo.LoginInfo.UId;
                    }
                }
            }
            catch (Exception ex)
            {
                _logger.LogInformation(ex, "GetActiveSessionUId");
            }
            return uId;
        }

        /// <summary>
        /// Anonymous because the user is not yet signed in to this site, only to SSO. The order
        /// matters: the uId is validated first, then the culture cookie is ensured, because
        /// SyncCultureWithWebApi reads that cookie and falls back to the setting only when it is
        /// empty.
        /// </summary>
        [AllowAnonymous]
        public async Task<IActionResult> LoginWithActiveSsoSession(string uId)
        {
            try
            {
                ValidateUId(uId);
                if (!CookieHelper.Exists(CookieRequestCultureProvider.DefaultCookieName))
                {
                    string initialCulture = GetB2eInitialCultureFromSetting();
                    SaveCultureInCookie(initialCulture);
                    Lib.CultureHelper.SetCurrentThreadCulture(initialCulture);
                }
                await InitWebApiProductConf();
                await SyncCultureWithWebApi();
                B2ELoginDTO b2eLogin = new B2ELoginDTO { UId = uId };
                var webApiTestUtils = new WebApiTestUtils();
                // Called with onlyWithSsoUId: true and a DTO that holds only the uId, because no
                // user name or password exists on this path. It runs before
                // ManageAfterLoginOperations, whose later calls use the session alone.
                Dictionary<string, List<string>> restHeaders = await webApiTestUtils.GetAuthenticationHeaderParams(HttpContext.Session, b2eLogin, onlyWithSsoUId: true);
                await this.ManageAfterLoginOperations(b2eLogin);
            }
            catch (LogoRestClientException ex)
            {
                // Same TempData hand-off as the GET Login, so both paths share one error page.
                TempData.Put("LoginExceptionFriendlyMessage", ex.UserFriendlyMessage);
                TempData.Put("LoginExceptionMessage", ex.Message);
                return RedirectToAction(nameof(ErrorController.LoginErrorContent), nameof(ErrorController).RemoveController());
            }
            catch (Exception ex)
            {
                // Any other failure, including an empty decrypted uId from ValidateUId, is logged
                // and shown as a notification, and the user is sent back to the GET Login.
                this._logger.LogError(ex, nameof(LoginWithActiveSsoSession));
                AddErrorNotification(ex.Message);
                return RedirectToAction(nameof(Login));
            }

            // Success goes straight to the home page; no view is rendered here.
            return RedirectToAction(nameof(HomeController.Default), nameof(HomeController).RemoveController());
        }

        /// <summary>
        /// Answers an AJAX form post with JSON. IsSuccessful says whether sign-in finished, and
        /// CustomInfoModel.Code tells the client which failure it was: a REST client error, a
        /// forced password change, or any other exception.
        /// </summary>
        [HttpPost]
        public async Task<JsonResult> Login(LoginRootDTO model)
        {
            AjaxResponseModel ajaxResponseModel = new AjaxResponseModel();
            if (ModelState.IsValid)
            {
                try
                {
                    try
                    {
                        // If RemoteIpAddress is null, ToString throws before the assignment and
                        // IpAddress keeps its posted value. If reverse DNS fails, IpAddress is set
                        // but ComputerName becomes empty. Either way the login goes on.
                        model.B2ELogin.IpAddress = this._accessor.HttpContext.Connection.RemoteIpAddress.ToString();
                        model.B2ELogin.ComputerName = DetermineCompName(model.B2ELogin.IpAddress);
                    }
                    catch (Exception)
                    {
                        model.B2ELogin.ComputerName = string.Empty;
                    }

                    // WebApiProductConf is static and shared by every request. It is fetched here
                    // only when empty, for example after Logout called
                    // ConfigurationHelper.ClearCache or when this post arrives without a prior GET
                    // in this process.
                    if (ConfigurationHelper.WebApiProductConf == null)
                    {
                        await InitWebApiProductConf();
                    }

                    // Send currently active culture information to Web API
                    await SyncCultureWithWebApi();

                    var webApiTestUtils = new WebApiTestUtils();
                    // Unlike the SSO path, this call passes the configured DefaultCompanyId and
                    // the posted credentials.
                    Dictionary<string, List<string>> restHeaders = await webApiTestUtils.GetAuthenticationHeaderParams(appSettingCompanyId: _appSettings.DefaultCompanyId, currentSession: HttpContext.Session, b2eLogin: model.B2ELogin);
                    await this.ManageAfterLoginOperations(model.B2ELogin);
                    // Runs only after every earlier step succeeded, because any exception jumps to
                    // a catch and skips it. A failed login therefore never writes or deletes the
                    // remembered-credentials cookie.
                    RememberCredentials(model.B2ELogin);

                    ajaxResponseModel.IsSuccessful = true;
                }
                catch (LogoRestClientException)
                {
                    ajaxResponseModel.IsSuccessful = false;
                    // Only a code is sent, no message; the client has to turn the code into text.
                    ajaxResponseModel.CustomInfoModel = new CustomInfoModel
                    {
                        Code = (int)CustomInfoModelCode.LogoRestClientException                        
                    };
                }
                catch (ChangePasswordException ex)
                {
                    ajaxResponseModel.IsSuccessful = false;
                    ajaxResponseModel.Message = ex.Message;
                    ajaxResponseModel.CustomInfoModel = new CustomInfoModel
                    {
                        Code = (int)CustomInfoModelCode.ShouldHaveChangedPassword,
                        Data = new Dictionary<string, string>
                        {
                            { LWebConstants.SSO_USER_ID, ex.SsoUserId },
                            { LWebConstants.SSO_USERNAME, ex.SsoUsername.GetAes(encrypt: false) }
                        }
                    };
                }
                catch (Exception ex)
                {
                    ajaxResponseModel.IsSuccessful = false;
                    ajaxResponseModel.Message = ex.Message;
                    ajaxResponseModel.CustomInfoModel = new CustomInfoModel
                    {
                        Code = (int)CustomInfoModelCode.ExceptionOccured
                    };
                }
            }
            else
            {
                // The form's own messages (e.g. an empty user name), one a line.
                ajaxResponseModel.IsSuccessful = false;
                ajaxResponseModel.Message = string.Join("\n", ModelState.Values.SelectMany(v => v.Errors).Select(e => e.ErrorMessage));
                // Validation failures reuse the generic ExceptionOccured code, so the client tells
                // them apart only by the message text.
                ajaxResponseModel.CustomInfoModel = new CustomInfoModel
                {
                    Code = (int)CustomInfoModelCode.ExceptionOccured
                };
            }
            return Json(ajaxResponseModel);
        }

        /// <summary>
        /// The steps run in a fixed order. InitSettings must come before SignInUser, because the
        /// cookie expiry reads B2ETimeOutPeriod from SettingsHelper. View data and page links go
        /// into the session before sign-in. The token cookie comes last and uses the same
        /// ExpireTime as the DTO.
        /// </summary>
        private async Task ManageAfterLoginOperations(B2ELoginDTO b2eLogin)
        {
            await InitSettings();
            await InitViewData();
            InitPageLinkConfigurator();
            await SignInUser(b2eLogin);
            SaveAccessTokenInCookie(b2eLogin.ExpireTime);
        }

        /// <summary>
        /// Parses the IP, does a reverse DNS lookup and keeps the first dot-separated label in
        /// upper case. For example, a host name of pc042.corp.local gives "PC042". An unparsable IP
        /// or a failed lookup throws, and the caller catches it.
        /// </summary>
        private static string DetermineCompName(string IP)
        {
            var myIP = IPAddress.Parse(IP);
            IPHostEntry GetIPHost = Dns.GetHostEntry(myIP);
            List<string> compName = GetIPHost.HostName.ToString().Split('.').ToList();
            return compName.First().ToUpper();
        }

        /// <summary>
        /// Only checks that the value decrypts to something non-empty. The thrown exception is the
        /// generic one, so LoginWithActiveSsoSession shows its localized text and returns to Login.
        /// </summary>
        private void ValidateUId(string uId)
        {
            string dataUId = uId.GetAes(encrypt: false);
            if (string.IsNullOrEmpty(dataUId))
            {
                throw new Exception(_localizer.Get(nameof(ExceptionMessageLang.ErrorOccuredDuringLogin)));
            }
        }

        /// <summary>
        /// Blocks on the async setting call through .Result. Any failure falls back to
        /// DefaultCulture: an API error, a null value, or a language missing from
        /// CulturesByLanguage (a KeyNotFoundException).
        /// </summary>
        private string GetB2eInitialCultureFromSetting()
        {
            try
            {
                Task<SettingsDTO> initialLanguageSettingDto = GetInitialLanguageOfB2ESetting();
                string culture = initialLanguageSettingDto.Result.Value;
                return Lib.CultureHelper.CulturesByLanguage[culture];
            }
            catch (Exception)
            {
                return Lib.CultureHelper.DefaultCulture;
            }
        }

        /// <summary>
        /// Writes the cookie in the format the ASP.NET Core cookie culture provider reads, so later
        /// requests pick the culture up without more code here.
        /// </summary>
        private void SaveCultureInCookie(string culture)
        {
            CookieHelper.Add
            (
                CookieRequestCultureProvider.DefaultCookieName,
                CookieRequestCultureProvider.MakeCookieValue(new RequestCulture(culture)),
                TimeSpan.FromDays(365)
            );
        }

        /// <summary>
        /// Does nothing when the helper returns null. When it returns a dictionary, both keys must
        /// be present, or the indexer throws. Setting RememberMe keeps the box ticked, so the next
        /// post renews the cookie instead of deleting it.
        /// </summary>
        private void ParseCredentialsInto(B2ELoginDTO b2eLogin)
        {
            Dictionary<string, string> dict = CookieHelper.GetLoginCredentials();
            if (dict != null)
            {
                b2eLogin.UserName = dict[LWebConstants.USERNAME];
                b2eLogin.Password = dict[LWebConstants.PASSWORD];
                b2eLogin.RememberMe = true;
            }
        }

        /// <summary>
        /// The cookie holds the composite value built by MakeCookieValue; SubstringCultureCookie
        /// reduces it to the single culture name that the model and the API URL use.
        /// </summary>
        private string GetCurrentCultureFromCookie()
        {
            string currentCulture = CookieHelper.Get(CookieRequestCultureProvider.DefaultCookieName);
            return Lib.CultureHelper.SubstringCultureCookie(currentCulture);
        }

        /// <summary>
        /// Anonymous GET, since it runs before any login. On success the result replaces the shared
        /// static configuration. On failure the error is logged and rethrown as is, so callers can
        /// catch LogoRestClientException separately from other exceptions.
        /// </summary>
        private async Task InitWebApiProductConf()
        {
            RestServiceCallResponse resp = await this.client.CallRestServiceAsync<Objects.Domain.Configuration.WebApiProductConfDTO>
                (
                    new RestRequestParameter
                    (
                        $"{TestConstants.WebApiURL}/api/v1/configuration/web_api_product_conf",
                        HttpMethod.Get
                    )
                );

            if (resp.HasSucceeded && resp.ResultObject != null)
            {
                ConfigurationHelper.WebApiProductConf = (Objects.Domain.Configuration.WebApiProductConfDTO)resp.ResultObject;
            }
            else
            {
                _logger.LogError(resp.Error, "WebApiProductConf");
                throw resp.Error;
            }
        }

        /// <summary>
        /// Takes the culture from the cookie when one exists and from the B2E initial-language
        /// setting otherwise. It then posts that culture in the URL path, with no headers, so the
        /// API answers in the same language as the page.
        /// </summary>
        private async Task SyncCultureWithWebApi()
        {
            string currentCulture = CookieHelper.Get(CookieRequestCultureProvider.DefaultCookieName);
            string culture = !string.IsNullOrEmpty(currentCulture) ? Lib.CultureHelper.SubstringCultureCookie(currentCulture) : GetB2eInitialCultureFromSetting();
            RestServiceCallResponse resp = await this.client.CallRestServiceAsync<Objects.Domain.Configuration.WebApiProductConfDTO>
                (
                    new RestRequestParameter
                    (
                        $"{TestConstants.WebApiURL}/api/v1/culture/change_language/{culture}",
                        HttpMethod.Post
                    )
                );
        }

        /// <summary>
        /// The "settings" key is app-wide in IMemoryCache and shared by all users. The API is
        /// called, and SettingsHelper.Instance is re-initialised, only on a cache miss. Logout
        /// removes the key, so the next login refetches the settings.
        /// </summary>
        private async Task InitSettings()
        {
            List<SettingsDTO> settingsDtoList = new List<SettingsDTO>();

            if (!_cache.TryGetValue("settings", out settingsDtoList))
            {
                var webApiTestUtils = new WebApiTestUtils();
                Dictionary<string, List<string>> restHeaders = webApiTestUtils.GetAuthenticationHeaderParams(currentSession: HttpContext.Session);
                RestServiceCallResponse resp = await this.client.CallRestServiceAsync<List<SettingsDTO>>
                    (
                        new RestRequestParameter
                        (
                            $"{TestConstants.WebApiURL}/api/v1/setting_service/all",
                            HttpMethod.Get,
                            headers: restHeaders
                        )
                    );

                // A failed fetch throws, which aborts the whole login in
                // ManageAfterLoginOperations before sign-in.
                if (resp.HasSucceeded && resp.ResultObject != null)
                {
                    List<SettingsDTO> settings = (List<SettingsDTO>)resp.ResultObject;
                    _cache.Set("settings", settings);
                    SettingsHelper.Instance.Init(_cache, _appSettings, settings);
                }
                else
                {
                    _logger.LogError(resp.Error, "InitSettings");
                    throw resp.Error;
                }
            }
        }

        /// <summary>
        /// Not cached: every login fetches the B2E view data again and stores a new ViewDataHelper
        /// in the session, where later pages read it.
        /// </summary>
        private async Task InitViewData()
        {
            var webApiTestUtils = new WebApiTestUtils();
            Dictionary<string, List<string>> restHeaders = webApiTestUtils.GetAuthenticationHeaderParams(currentSession: HttpContext.Session);
            RestServiceCallResponse resp = await this.client.CallRestServiceAsync<B2EViewData>
                (
                    new RestRequestParameter
                    (
                        $"{TestConstants.WebApiURL}/api/v1/configuration/b2e_view_data",
                        HttpMethod.Get,
                        headers: restHeaders
                    )
                );

            if (resp.HasSucceeded && resp.ResultObject != null)
            {
                B2EViewData viewData = (B2EViewData)resp.ResultObject;
                var viewDataHelper = new ViewDataHelper();
                viewDataHelper.Init(viewData);
                HttpContext.Session.SetViewDataHelper(viewDataHelper);
            }
            else
            {
                _logger.LogError(resp.Error, "InitViewData");
                throw resp.Error;
            }
        }

        /// <summary>
        /// Used only through GetB2eInitialCultureFromSetting, which catches the exception thrown
        /// here and falls back to the default culture.
        /// </summary>
        private async Task<SettingsDTO> GetInitialLanguageOfB2ESetting()
        {
            SettingsDTO settingsDto = new SettingsDTO();
            RestServiceCallResponse resp = await this.client.CallRestServiceAsync<SettingsDTO>
                (
                    new RestRequestParameter
                    (
                        $"{TestConstants.WebApiURL}/api/v1/setting_service/b2e_initial_language",
                        HttpMethod.Get
                    )
                );

            if (resp.HasSucceeded && resp.ResultObject != null)
            {
                settingsDto = (SettingsDTO)resp.ResultObject;
            }
            else
            {
                _logger.LogError(resp.Error, "GetInitialLanguageOfB2ESetting");
                throw resp.Error;
            }

            return settingsDto;
        }

        /// <summary>
        /// Runs after InitViewData in ManageAfterLoginOperations, so the session it is initialised
        /// from already holds the view data helper.
        /// </summary>
        private void InitPageLinkConfigurator()
        {
            Objects.Configuration.HRPageLinkConfigurator pageLinkConfigurator = new Objects.Configuration.HRPageLinkConfigurator();
            pageLinkConfigurator.Initialize(HttpContext.Session);
            HttpContext.Session.SetPageLinkConfigurator(pageLinkConfigurator);
        }

        /// <summary>
        /// Claims come from the login DTO: the display name, the employee id as NameIdentifier, and
        /// the two role flags as strings. The cookie is persistent. For example, with ExpireTime at
        /// 90.7 minutes and B2ETimeOutPeriod "30", it expires 30 minutes from now. With an empty or
        /// unparsable timeout it expires after 90 minutes, because the cast truncates.
        /// </summary>
        private async Task SignInUser(B2ELoginDTO b2eLogin)
        {
            var claimsList = new List<Claim>
            {
                new Claim(ClaimTypes.Name, b2eLogin.NameSurname),
                new Claim(ClaimTypes.NameIdentifier, b2eLogin.EmployeeId.ToString()),
                new Claim("IsHrAdmin", b2eLogin.IsHrAdmin.ToString()),
                new Claim("IsSupervisor", b2eLogin.IsSupervisor.ToString())
            };

            var claims = claimsList;
            var claimsIdentity = new ClaimsIdentity(claims, "login");
            var authProperties = new AuthenticationProperties { IsPersistent = true, ExpiresUtc = DateTime.UtcNow.AddMinutes(GetInactivitySessionExpirationTimeInMinutes((int)b2eLogin.ExpireTime.TotalMinutes)) };
            var principal = new ClaimsPrincipal(claimsIdentity);
            await HttpContext.SignInAsync(principal, authProperties);
            // The session copy of the logon details is written after SignInAsync, so it exists
            // only once sign-in itself has succeeded.
            HttpContext.Session.SetLogonHRDetail(new LogonHRDetail(b2eLogin));
        }

        /// <summary>
        /// Reads the token back from the headers built for the now signed-in session. The
        /// dictionary must contain the AUTHORIZATION key or the indexer throws. An empty list means
        /// no cookie is written. The cookie lives for the full ExpireTime, not for the inactivity
        /// timeout used by the sign-in cookie.
        /// </summary>
        private void SaveAccessTokenInCookie(TimeSpan cookieExpireTimeSpan)
        {
            WebApiTestUtils webApiTestUtils = new WebApiTestUtils();
            Dictionary<string, List<string>> restHeaders = webApiTestUtils.GetAuthenticationHeaderParams(currentSession: HttpContext.Session);
            if (restHeaders[LWebConstants.AUTHORIZATION].Count > 0)
            {
                string accessToken = restHeaders[LWebConstants.AUTHORIZATION][0];
                CookieHelper.AddEncrypted(LWebConstants.ACCESS_TOKEN, accessToken, cookieExpireTimeSpan);
            }
        }

        /// <summary>
        /// Stores "username,password" encrypted for 14 days when the box is ticked. When it is
        /// unticked, any earlier cookie is deleted, so unticking the box once removes the stored
        /// values.
        /// </summary>
        private void RememberCredentials(B2ELoginDTO b2eLogin)
        {
            if (b2eLogin.RememberMe)
            {
                string value = $"{b2eLogin.UserName},{b2eLogin.Password}";
                CookieHelper.AddEncrypted(LWebConstants.LOGIN_CREDENTIALS, value, TimeSpan.FromDays(14));
            }
            else
            {
                if (CookieHelper.Exists(LWebConstants.LOGIN_CREDENTIALS))
                {
                    CookieHelper.Delete(LWebConstants.LOGIN_CREDENTIALS);
                }
            }
        }

        /// <summary>
        /// Converts the B2ETimeOutPeriod setting into minutes. An empty setting returns the default
        /// silently. A value that does not parse, or parses to 0, returns the default with a
        /// warning. For example, "45" gives 45, while "abc" or "0" gives the default.
        /// </summary>
        private int GetInactivitySessionExpirationTimeInMinutes(int defaultExpirationTime)
        {
            if (string.IsNullOrEmpty(SettingsHelper.Instance.B2ETimeOutPeriod))
            {
                return defaultExpirationTime;
            }

            int sessionExpirationTimeInMinute = 0;
            Int32.TryParse(SettingsHelper.Instance.B2ETimeOutPeriod, out sessionExpirationTimeInMinute);
            if (sessionExpirationTimeInMinute == 0)
            {
                _logger.LogWarning($"Session expire time setted to default value : {defaultExpirationTime.ToString()}");
                return defaultExpirationTime;
            }

            return sessionExpirationTimeInMinute;
        }

        public IActionResult ForgotPassword()
        {
            return View();
        }

        /// <summary>
        /// Posts the form as JSON without auth headers. Only HasSucceeded together with HTTP 200
        /// counts as success, which redirects back to the GET so a refresh does not resend the
        /// email. Anything else redisplays the form with the error.
        /// </summary>
        [HttpPost]
        public async Task<IActionResult> ForgotPassword(ForgotPasswordDTO forgotPasswordDto)
        {
            if (ModelState.IsValid)
            {
                try
                {
                    string json = await Task.Run(() => JsonConvert.SerializeObject(forgotPasswordDto));
                    var content = new StringContent(json, Encoding.UTF8, "application/json");
                    var result = await this.client.CallRestServiceAsync<StatusCodeResult>
                        (
                            new RestRequestParameter
                            (
                                $"{TestConstants.WebApiURL}/api/v1/user/send_forgot_password_email",
                                HttpMethod.Post,
                                content: content
                            )
                        );
                    if (result.HasSucceeded && result.ResponseHttpStatus == HttpStatusCode.OK)
                    {
                        AddSuccessNotification(_localizer.Get(nameof(MessageLang.OperationSuccessful)));
                        return RedirectToAction(nameof(ForgotPassword));
                    }
                    else
                    {
                        ModelState.AddModelError("", result.Error.Message);
                    }
                }
                catch (Exception exception)
                {
                    ModelState.AddModelError("", _localizer.Get(nameof(MessageLang.ErrorDuringOperation)) + exception.Message);
                }
            }
            return View(forgotPasswordDto);
        }

        /// <summary>
        /// Serializing a plain string produces a quoted JSON string body. A valid token redirects
        /// to the change form and carries the token along. Otherwise the shown message falls back
        /// in order: the API's ResultMessage, then the transport error, then a generic localized
        /// text.
        /// </summary>
        public async Task<IActionResult> ValidateForgotPasswordToken(string forgotPasswordToken)
        {
            string json = await Task.Run(() => JsonConvert.SerializeObject(forgotPasswordToken));
            var content = new StringContent(json, Encoding.UTF8, "application/json");
            var result = await this.client.CallRestServiceAsync<Services.Client.SsoServiceResponse.BaseResponse>
                (
                    new RestRequestParameter
                    (
                        $"{TestConstants.WebApiURL}/api/v1/user/validate_forgot_password_token",
                        HttpMethod.Post,
                        content: content
                    )
                );
            Services.Client.SsoServiceResponse.BaseResponse response = (Services.Client.SsoServiceResponse.BaseResponse)result.ResultObject;
            if (response != null && response.ResultCode == ResultCodes.Success)
            {
                return RedirectToAction("ChangePasswordWithToken", new { token = forgotPasswordToken });
            }

            ModelState.AddModelError("", response?.ResultMessage ?? result.Error?.Message ?? _localizer.Get(nameof(MessageLang.ErrorDuringOperation)));
            // Renders the ForgotPassword view by name with no model, so the form comes back empty
            // apart from the error.
            return View("ForgotPassword");
        }

        /// <summary>
        /// Reached from the validation redirect above. A missing token cannot change anything, so
        /// the user goes back to Login.
        /// </summary>
        public IActionResult ChangePasswordWithToken(string token)
        {
            if (string.IsNullOrEmpty(token))
            {
                AddErrorNotification("Token is missing.");
                return this.RedirectToAction(nameof(Login), nameof(AuthenticationController).RemoveController());
            }

            var model = new ChangePasswordWithTokenDTO
            {
                Token = token
            };

            return View(model);
        }

        /// <summary>
        /// When the two new passwords differ, both are blanked so the re-rendered form does not
        /// echo them. On API success the user is redirected to Login. Any other outcome, including
        /// a null response that throws, redisplays the form with a message.
        /// </summary>
        [HttpPost]
        public async Task<IActionResult> ChangePasswordWithToken(ChangePasswordWithTokenDTO changePasswordWithTokenDto)
        {
            if (ModelState.IsValid)
            {
                if (changePasswordWithTokenDto.NewPassword != changePasswordWithTokenDto.NewPasswordAgain)
                {
                    ModelState.AddModelError("", _localizer.Get(nameof(MessageLang.NewPasswordandRepeatdoesnotMatch)));
                    changePasswordWithTokenDto.NewPassword = string.Empty;
                    changePasswordWithTokenDto.NewPasswordAgain = string.Empty;
                }
                else
                {
                    try
                    {
                        string json = await Task.Run(() => JsonConvert.SerializeObject(changePasswordWithTokenDto));
                        var content = new StringContent(json, Encoding.UTF8, "application/json");
                        var result = await this.client.CallRestServiceAsync<Services.Client.SsoServiceResponse.BaseResponse>
                            (
                                new RestRequestParameter
                                (
                                    $"{TestConstants.WebApiURL}/api/v1/user/change_password_with_token",
                                    HttpMethod.Post,
                                    content: content
                                )
                            );
                        Services.Client.SsoServiceResponse.BaseResponse response = (Services.Client.SsoServiceResponse.BaseResponse)result.ResultObject;
                        if (response.ResultCode == ResultCodes.Success)
                        {
                            AddSuccessNotification(_localizer.Get(nameof(MessageLang.OperationSuccessful)));
                            return RedirectToAction(nameof(Login), nameof(AuthenticationController).RemoveController());
                        }
                        this.ModelState.AddModelError("", response.ResultMessage);
                    }
                    catch (Exception exception)
                    {
                        ModelState.AddModelError("", _localizer.Get(nameof(MessageLang.ErrorDuringOperation)) + exception.Message);
                    }
                }
            }

            return View(changePasswordWithTokenDto);
        }

        public IActionResult ChangePassword()
        {
            return View();
        }

        /// <summary>
        /// The mismatch is added to ModelState, keyed by the new password value, only so that
        /// IsValid turns false and all messages are collected together. Both passwords are
        /// AES-encrypted and sent as form data together with the signed-in session's headers.
        /// </summary>
        [HttpPost]
        public async Task<JsonResult> ChangePassword(ChangePasswordDTO dto)
        {
            AjaxResponseModel ajaxResponse = new AjaxResponseModel();

            try
            {
                // Validating new passwords
                if (dto.NewPassword != dto.NewPasswordAgain)
                {
                    ModelState.AddModelError(dto.NewPassword, _localizer.Get(nameof(MessageLang.NewPasswordandRepeatdoesnotMatch)));
                }

                if (!ModelState.IsValid)
                {
                    ajaxResponse.IsSuccessful = false;
                    ajaxResponse.Message = MvcHelper.GetModelStateErrorMessages(this.ModelState);
                    return Json(ajaxResponse);
                }

                WebApiTestUtils webApiTestUtils = new WebApiTestUtils();
                Dictionary<string, List<string>> restHeaders = webApiTestUtils.GetAuthenticationHeaderParams(currentSession: HttpContext.Session);
                // Form data to send
                Dictionary<string, List<string>> restFormData = new Dictionary<string, List<string>>
                {
                    { "oldPassword", new List<string>{dto.OldPassword.GetAes(encrypt: true)} },
                    { "newPassword", new List<string>{dto.NewPassword.GetAes(encrypt: true)} }
                };

                var result = await this.client.CallRestServiceAsync<ChangePasswordResponse>
                                            (
                                                new RestRequestParameter
                                                (
                                                    $"{TestConstants.WebApiURL}/api/v1/user/change_user_password", 
                                                    HttpMethod.Post, 
                                                    restFormData, 
                                                    null, 
                                                    "message", 
                                                    restHeaders
                                                )
                                            );

                // Exceptions thrown while building the request or calling the API are caught below
                // and reported with the generic localized prefix.
                ajaxResponse = CreateAjaxResponseForChangePassword(result);
            }
            catch (Exception ex)
            {
                ajaxResponse.IsSuccessful = false;
                ajaxResponse.Message = _localizer.Get(nameof(MessageLang.ErrorDuringOperation)) + "\n" + ex.Message;
            }

            return Json(ajaxResponse);
        }

        /// <summary>
        /// Has three outcomes. If the call failed, IsSuccessful is false and the transport error is
        /// returned. If the API answered with a non-success code, IsSuccessful is still true, but
        /// the text is in InfoMessage, not Message. The client must check both fields to tell a
        /// rejected password from a changed one.
        /// </summary>
        private AjaxResponseModel CreateAjaxResponseForChangePassword(RestServiceCallResponse result)
        {
            AjaxResponseModel ajaxResponse = new AjaxResponseModel();

            if (result.HasSucceeded && result.ResultObject != null)
            {
                Services.Client.SsoServiceResponse.ChangePasswordResponse resp = (Services.Client.SsoServiceResponse.ChangePasswordResponse)result.ResultObject;
                if (resp.ResultCode == ResultCodes.Success)
                {
                    // Request is succesful and new password is succesfully changed
                    ajaxResponse.IsSuccessful = true;
                    ajaxResponse.Message = _localizer.Get(nameof(MessageLang.OperationSuccessful));
                }
                else
                {
                    // Request is succesful but current password could not be succesfully changed
                    ajaxResponse.IsSuccessful = true;
                    ajaxResponse.InfoMessage = $"{_localizer.Get(nameof(MessageLang.ErrorDuringOperation))}.\n{_localizer.Get(nameof(MessageLang.PleaseCheckYourPasswordInformation))}";
                }
            }
            else
            {
                ajaxResponse.IsSuccessful = false;
                ajaxResponse.Message = result.Error?.Message;
            }

            return ajaxResponse;
        }

        /// <summary>
        /// The Login POST sends these two values in its ShouldHaveChangedPassword data, with the
        /// user name already decrypted; the view passes them on to the POST.
        /// </summary>
        public IActionResult ChangeInitialPassword(string ssoUserId = "", string ssoUsername = "")
        {
            ChangeInitialPasswordDTO dto = new ChangeInitialPasswordDTO
            {
                SsoUserId = ssoUserId,
                SsoUsername = ssoUsername
            };

            return View(dto);
        }

        [HttpPost]
        public async Task<JsonResult> ChangeInitialPassword(ChangeInitialPasswordDTO dto)
        {
            AjaxResponseModel ajaxResponse = new AjaxResponseModel();

            try
            {
                // Validating new passwords
                if (dto.NewPassword != dto.NewPasswordAgain)
                {
                    ModelState.AddModelError(dto.NewPassword, _localizer.Get(nameof(MessageLang.NewPasswordandRepeatdoesnotMatch)));
                }

                if (!ModelState.IsValid)
                {
                    ajaxResponse.IsSuccessful = false;
                    ajaxResponse.Message = MvcHelper.GetModelStateErrorMessages(this.ModelState);
                    return Json(ajaxResponse);
                }

                // Form data to send
                Dictionary<string, List<string>> restFormData = new Dictionary<string, List<string>>
                {
                    { "ssoUserId", new List<string>{dto.SsoUserId} },
                    { "ssoUsername", new List<string>{dto.SsoUsername.GetAes(encrypt: true)} },
                    { "oldPassword", new List<string>{dto.OldPassword.GetAes(encrypt: true)} },
                    { "newPassword", new List<string>{dto.NewPassword.GetAes(encrypt: true)} }
                };

                var result = await this.client.CallRestServiceAsync<ChangePasswordResponse>
                    (
                        new RestRequestParameter
                        (
                            $"{TestConstants.WebApiURL}/api/v1/user/change_initial_user_password", 
                            HttpMethod.Post, 
                            restFormData
                        )
                    );

                ajaxResponse = CreateAjaxResponseForChangeInitialPassword(result);
            }
            catch (Exception ex)
            {
                ajaxResponse.IsSuccessful = false;
                ajaxResponse.Message = _localizer.Get(nameof(MessageLang.ErrorDuringOperation)) + "\n" + ex.Message;
            }

            return Json(ajaxResponse);
        }

        /// <summary>
        /// Same three outcomes as CreateAjaxResponseForChangePassword. On success the message also
        /// tells the user to log in with the new password, since no sign-in happened.
        /// </summary>
        private AjaxResponseModel CreateAjaxResponseForChangeInitialPassword(RestServiceCallResponse result)
        {
            AjaxResponseModel ajaxResponse = new AjaxResponseModel();

            if (result.HasSucceeded && result.ResultObject != null)
            {
                Services.Client.SsoServiceResponse.ChangePasswordResponse resp = (Services.Client.SsoServiceResponse.ChangePasswordResponse)result.ResultObject;
                if (resp.ResultCode == ResultCodes.Success)
                {
                    // Request is succesful and new password is succesfully changed
                    ajaxResponse.IsSuccessful = true;
                    ajaxResponse.Message = $"{_localizer.Get(nameof(MessageLang.OperationSuccessful))}.\n{_localizer.Get(nameof(MessageLang.YouCanLoginWithYourNewPassword))}";
                }
                else
                {
                    // Request is succesful but current password could not be succesfully changed
                    ajaxResponse.IsSuccessful = true;
                    ajaxResponse.InfoMessage = $"{_localizer.Get(nameof(MessageLang.ErrorDuringOperation))}.\n{_localizer.Get(nameof(MessageLang.PleaseCheckYourPasswordInformation))}";
                }
            }
            else
            {
                ajaxResponse.IsSuccessful = false;
                ajaxResponse.Message = result.Error?.Message;
            }

            return ajaxResponse;
        }

        /// <summary>
        /// Makes the same mismatch check, keyed the same way, that the ChangePassword POST performs
        /// inline.
        /// </summary>
        private void ValidateChangePasswordModel(ChangePasswordDTO model)
        {
            // Validating new passwords
            if (model.NewPassword != model.NewPasswordAgain)
            {
                ModelState.AddModelError(model.NewPassword, _localizer.Get(nameof(MessageLang.NewPasswordandRepeatdoesnotMatch)));
            }
        }

        /// <summary>
        /// Decodes the base64 photo from the API. When the call yields no object or no photo,
        /// NoPhotoContent is used instead. The content type is always image/jpeg, whatever the
        /// bytes are.
        /// </summary>
        public async Task<FileContentResult> GetUserPhoto()
        {
            var webApiTestUtils = new WebApiTestUtils();
            Dictionary<string, List<string>> restHeaders = webApiTestUtils.GetAuthenticationHeaderParams(currentSession: HttpContext.Session);
            var result = await this.client.CallRestServiceAsync<Objects.Domain.Employee.EmployeeProfilePhotoDTO>
                (
                    new RestRequestParameter
                    (
                        $"{TestConstants.WebApiURL}/api/v1/employees/b2e_photo",
                        HttpMethod.Get,
                        headers: restHeaders
                    )
                );
            Objects.Domain.Employee.EmployeeProfilePhotoDTO profilePhotoResult = (Objects.Domain.Employee.EmployeeProfilePhotoDTO)result.ResultObject;
            return new FileContentResult(Convert.FromBase64String(profilePhotoResult?.ProfilePhoto ?? LWebConstants.NoPhotoContent), "image/jpeg");
        }

        /// <summary>
        /// Local state is cleared only when the API logout returns HTTP 200. Then the sign-in
        /// cookie goes, the app-wide "settings" entry is removed (so the next login of any user
        /// refetches it), the per-session scheduler entry is dropped, and the shared configuration
        /// is cleared. On any other status the user stays signed in here.
        /// </summary>
        [HttpPost]
        public async Task<JsonResult> Logout()
        {
            var webApiTestUtils = new WebApiTestUtils();
            Dictionary<string, List<string>> restHeaders = webApiTestUtils.GetAuthenticationHeaderParams(currentSession: HttpContext.Session);
            RestServiceCallResponse resp = await this.client.CallRestServiceAsync<AuthResult>
                (
                    new RestRequestParameter
                    (
                        $"{TestConstants.WebApiURL}/api/v1/user/logout",
                        HttpMethod.Post,
                        headers: restHeaders
                    )
                );

            var ajaxResponseModel = new AjaxResponseModel();
            if (resp.ResponseHttpStatus == HttpStatusCode.OK)
            {
                await HttpContext.SignOutAsync();
                _cache.Remove("settings");
                _cache.Remove(GetCacheKeyWithSessionId(LCacheKeys.Scheduler.MySchedulerEvents));
                ConfigurationHelper.ClearCache();
                ajaxResponseModel.IsSuccessful = true;
            }
            else
            {
                // Logs only when there is a non-blank error message, but still returns whatever
                // message there is, possibly null, to the client.
                if (resp.Error.Assigned() && resp.Error.Message.Trim().Assigned())
                {
                    _logger.LogError(resp.Error?.Message, nameof(Logout));
                }

                ajaxResponseModel.IsSuccessful = false;
                ajaxResponseModel.Message = resp.Error?.Message;
            }

            return Json(ajaxResponseModel);
        }

        /// <summary>
        /// IsSuccessful reports only whether the check call went through. Whether the user is still
        /// logged in is in Message, as the text of the API's bool, "True" or "False". An exception
        /// returns a localized text saying the user will be sent to the login page.
        /// </summary>
        public async Task<JsonResult> CheckLogin()
        {
            AjaxResponseModel ajaxResponse = new AjaxResponseModel();
            try
            {
                var webApiTestUtils = new WebApiTestUtils();
                Dictionary<string, List<string>> restHeaders = webApiTestUtils.GetAuthenticationHeaderParams(currentSession: HttpContext.Session);
                var result = await this.client.CallRestServiceAsync<AuthResult>
                    (
                        new RestRequestParameter
                        (
                            $"{TestConstants.WebApiURL}/api/v1/user/check_login",
                            HttpMethod.Get,
                            headers: restHeaders
                        )
                    );
                if (result.HasSucceeded && result.ResultObject != null)
                {
                    var resp = (AuthResult)result.ResultObject;
                    ajaxResponse.IsSuccessful = true;
                    ajaxResponse.Message = $"{resp.IsSuccessful}";
                }
                else
                {
                    ajaxResponse.IsSuccessful = false;
                }
            }
            catch (Exception ex)
            {
                ajaxResponse.IsSuccessful = false;
                ajaxResponse.Message = $"{_localizer.Get(nameof(ExceptionMessageLang.ErrorOccuredDuringLogin))}\n{_localizer.Get(nameof(ExceptionMessageLang.YouWillBeRedirectedToLoginPage))}\n{ex.Message}";
            }
            return Json(ajaxResponse);
        }
    }
}
