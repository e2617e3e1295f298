/*
 * Switches the user's UI language through an AJAX POST and returns a JSON success flag. It first
 * resolves a target culture, then asks the web API whether that culture is valid. If it is, the
 * web API is told to change language, and then the local request culture cookie and the thread
 * culture are updated. Any failure is reported as an error notification and a failed response.
 */
using ObreVio.Lib.Helpers.General;
using ObreVio.Lib;
using ObreVio.Services.Client;
using ObreVio.B2E.UI.CustomLocalizationServices;
using ObreVio.B2E.UI.Models;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Localization;
using Microsoft.AspNetCore.Mvc;
using Microsoft.Extensions.Logging;
using System;
using System.Net.Http;
using System.Threading.Tasks;
using CookieOptions = Microsoft.AspNetCore.Http.CookieOptions;

namespace ObreVio.B2E.UI.Controllers.HRController
{
    public class CultureController : LHrController
    {
        public CultureController(IControllerLocalizerService localizer, ILogger<CultureController> logger)
            : base(logger)
        {
            client = new RestServiceClient();
            _localizer = localizer;
        }

        [HttpPost]
        public async Task<JsonResult> ChangeLanguage(string targetCulture)
        {
            AjaxResponseModel ajaxResponseModel = new AjaxResponseModel();
            try
            {
                // An empty or null culture means "toggle the current one", which is read from the
                // request culture cookie.
                if (string.IsNullOrEmpty(targetCulture))
                    targetCulture = DetermineTargetCultureFromCookie();

                // IsCultureValid throws when the API call fails, so that case reaches the catch
                // below rather than the invalid-language branch.
                var isValid = await IsCultureValid(targetCulture);
                if (!isValid)
                {
                    ajaxResponseModel.IsSuccessful = false;
                    AddErrorNotification(string.Format(_localizer.Get("InvalidLanguage"), targetCulture));
                    return Json(ajaxResponseModel);
                }

                // change locale culture
                await ChangeWebApiLanguage(targetCulture);
                // This runs only after ChangeWebApiLanguage returned, because that method throws
                // on failure, so a rejected API call leaves the cookie and thread culture
                // unchanged.
                ChangeLocalLanguage(targetCulture);

                // clear metadata cache
                MetaData.HRMetaDataCache.Clear();
            }
            catch (Exception ex)
            {
                // Exceptions from either API helper arrive here, and their message becomes the
                // notification text.
                ajaxResponseModel.IsSuccessful = false;
                AddErrorNotification(ex.Message);
                return Json(ajaxResponseModel);
            }

            ajaxResponseModel.IsSuccessful = true;
            return Json(ajaxResponseModel);
        }

        public string DetermineTargetCultureFromCookie()
        {
            string cultureCookie = CookieHelper.Get(CookieRequestCultureProvider.DefaultCookieName);
            var targetCulture = CultureHelper.SubstringCultureCookie(cultureCookie);

            // The cookie value "tr-TR" gives "en-US". Any other value, including a missing cookie,
            // gives "tr-TR".
            return targetCulture == "tr-TR" ? "en-US" : "tr-TR";
        }

        private async Task ChangeWebApiLanguage(string selectedLang)
        {
            RestRequestParameter parameter = new RestRequestParameter(
                $"{TestConstants.WebApiURL}/api/v1/culture/change_language/{selectedLang}",
                HttpMethod.Post);

            RestServiceCallResponse response = await client.CallRestServiceAsync<StatusCodeResult>(parameter);

            // Only the success flag is checked; the result object is ignored.
            if (!response.HasSucceeded)
                throw new Exception($"{_localizer.Get("ErrorDuringOperation")} {response.Error?.Message}");
        }

        private void ChangeLocalLanguage(string culture)
        {
            // The cookie lasts one year, so the choice persists, while SetCurrentThreadCulture
            // applies it to the rest of this request.
            Response.Cookies.Append(
                CookieRequestCultureProvider.DefaultCookieName,
                CookieRequestCultureProvider.MakeCookieValue(new RequestCulture(culture)),
                new CookieOptions
                {
                    Expires = DateTimeOffset.UtcNow.AddYears(1),
                });

            CultureHelper.SetCurrentThreadCulture(culture);
        }

        private async Task<bool> IsCultureValid(string culture)
        {
            RestRequestParameter parameter = new RestRequestParameter(
                $"{TestConstants.WebApiURL}/api/v1/culture/is_culture_valid/{culture}",
                HttpMethod.Get);

            RestServiceCallResponse response = await client.CallRestServiceAsync<bool>(parameter);

            // A successful call with a null result still falls through to the exception below.
            if (response.HasSucceeded && response.ResultObject != null)
            {
                return (bool)response.ResultObject;
            }

            throw new Exception($"{_localizer.Get("ErrorDuringOperation")} {response.Error?.Message}");
        }
    }
}
