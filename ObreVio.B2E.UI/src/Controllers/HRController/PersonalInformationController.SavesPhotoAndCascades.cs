/*
 * Posts employee personal-information sections to the REST API, and serves the profile-photo edit
 * page and the cascading country, city, town and locality lookups. Every method first builds
 * authentication header parameters from the current session through WebApiTestUtils, then calls
 * client.CallRestServiceAsync against TestConstants.WebApiURL. The private save methods serialize
 * a root DTO to JSON, POST it, and return the raw RestServiceCallResponse so the caller decides
 * how to report it. The photo POST turns the response into an AjaxResponseModel. The lookups fetch
 * a whole list in one request and filter it in memory by name text or by the parent code.
 */
using Kendo.Mvc.UI;
using ObreVio.Lib.Extensions;
using ObreVio.Services.Client;
using ObreVio.B2E.UI.Models;
using ObreVio.Objects.Attributes;
using ObreVio.Objects.Domain.B2E;
using ObreVio.Objects.Domain.Employee;
using ObreVio.Objects.Domain.Geographical;
using ObreVio.Objects.UI;
using ObreVio.Resources;
using Microsoft.AspNetCore.Mvc;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;

namespace ObreVio.B2E.UI.Controllers.HRController
{
    [Microsoft.AspNetCore.Authorization.Authorize]
    public partial class PersonalInformationController : LHrController
    {

        /// <summary>
        /// Employee communication edit/create methodu
        /// </summary>
        private async Task<RestServiceCallResponse> SaveOrUpdateCommunicationAsync(B2ECommunicationRootDTO root)
        {
            // Session-based header parameters are rebuilt on each call, so every request carries
            // the current user's authentication.
            WebApiTestUtils utils = new WebApiTestUtils();

            Dictionary<string, List<string>> @params = utils.GetAuthenticationHeaderParams(HttpContext.Session);
            string jsonObject;

            // temp is the same object as root.Temp, so the code fields set below are written into
            // root.Temp and go out in the serialized JSON.
            B2ECommunicationDTO temp = root.Temp;
            // Each selected location object is reduced to its code, and a missing object or an
            // unset code becomes null. For example, a HomeCountry whose Code is 0 gives
            // HomeCountryCode = null, not 0.
            temp.HomeCountryCode = (root.Temp.HomeCountry == null) ? null : (((root.Temp.HomeCountry).Code == null || (root.Temp.HomeCountry).Code == 0) ? null : (root.Temp.HomeCountry).Code as int?);
            // City codes are strings, so an empty string is treated as unset instead of checking
            // for 0. A HomeCity with Code "" gives HomeCityCode = null.
            temp.HomeCityCode = (root.Temp.HomeCity == null) ? null : (String.IsNullOrEmpty((root.Temp.HomeCity).Code) ? null : (root.Temp.HomeCity).Code as string);
            temp.HomeTownCode = (root.Temp.HomeTown == null) ? null : (((root.Temp.HomeTown).Code == null || (root.Temp.HomeTown).Code == 0) ? null : (root.Temp.HomeTown).Code as int?);
            temp.HomeLocalityCode = (root.Temp.HomeLocality == null) ? null : (((root.Temp.HomeLocality).Code == null || (root.Temp.HomeLocality).Code == 0) ? null : (root.Temp.HomeLocality).Code as int?);
            // The Other* address is normalized by the same rules as the Home* address: integer
            // codes with 0 as unset, and a string city code with empty as unset.
            temp.OtherCountryCode = (root.Temp.OtherCountry == null) ? null : (((root.Temp.OtherCountry).Code == null || (root.Temp.OtherCountry).Code == 0) ? null : (root.Temp.OtherCountry).Code as int?);
            temp.OtherCityCode = (root.Temp.OtherCity == null) ? null : (String.IsNullOrEmpty((root.Temp.OtherCity).Code) ? null : (root.Temp.OtherCity).Code as string);
            temp.OtherTownCode = (root.Temp.OtherTown == null) ? null : (((root.Temp.OtherTown).Code == null || (root.Temp.OtherTown).Code == 0) ? null : (root.Temp.OtherTown).Code as int?);
            temp.OtherLocalityCode = (root.Temp.OtherLocality == null) ? null : (((root.Temp.OtherLocality).Code == null || (root.Temp.OtherLocality).Code == 0) ? null : (root.Temp.OtherLocality).Code as int?);

            // Only root.Temp is serialized here, not the whole root that the other save methods
            // send.
            jsonObject = await Task.Run(() => JsonConvert.SerializeObject(root.Temp));

            var request = new StringContent(jsonObject, Encoding.UTF8, "application/json");

            var result = await client.CallRestServiceAsync<StatusCodeResult>(new RestRequestParameter(TestConstants.WebApiURL + "/api/v1/b2ecommunication", HttpMethod.Post, null, request, "message", @params));

            return result;
        }

        #region Yabanci Dil
        /// <summary>
        /// Yabanci dil ekleme-guncelleme methodu
        /// </summary>
        private async Task<RestServiceCallResponse> SaveOrUpdateForeignLanguageAsync(B2EForeignLanguagesRootDTO root)
        {
            WebApiTestUtils utils = new WebApiTestUtils();

            Dictionary<string, List<string>> @params = utils.GetAuthenticationHeaderParams(HttpContext.Session);
            string jsonObject;

            // Unlike the communication save, the whole root object is posted as-is with no field
            // normalization.
            jsonObject = await Task.Run(() => JsonConvert.SerializeObject(root));

            var request = new StringContent(jsonObject, Encoding.UTF8, "application/json");

            // The endpoint ends in /root, which matches the fact that the complete root DTO is the
            // request body.
            var result = await client.CallRestServiceAsync<StatusCodeResult>(new RestRequestParameter(TestConstants.WebApiURL + "/api/v1/b2eforeignlanguage/root", HttpMethod.Post, null, request, "message", @params));

            return result;
        }

        #endregion

        #region Banka Hesabi
        /// <summary>
        /// Banka Hesabi ekleme-guncelleme methodu
        /// </summary>
        private async Task<RestServiceCallResponse> SaveOrUpdateBankAccountAsync(B2EBankAccountsRootDTO root)
        {
            WebApiTestUtils utils = new WebApiTestUtils();

            Dictionary<string, List<string>> @params = utils.GetAuthenticationHeaderParams(HttpContext.Session);
            string jsonObject;

            jsonObject = await Task.Run(() => JsonConvert.SerializeObject(root));

            var request = new StringContent(jsonObject, Encoding.UTF8, "application/json");

            // Same pattern as the foreign-language save, with only the root type and the endpoint
            // path differing.
            var result = await client.CallRestServiceAsync<StatusCodeResult>(new RestRequestParameter(TestConstants.WebApiURL + "/api/v1/b2ebankaccount/root", HttpMethod.Post, null, request, "message", @params));

            return result;
        }

        #endregion

        #region Beden ölçüleri

        /// <summary>
        /// Beden olculeri ekleme-guncelleme methodu
        /// </summary>
        private async Task<RestServiceCallResponse> SaveOrUpdateBodySizesAsync(B2EBodySizesRootDTO root)
        {
            WebApiTestUtils utils = new WebApiTestUtils();

            Dictionary<string, List<string>> @params = utils.GetAuthenticationHeaderParams(HttpContext.Session);
            string jsonObject;

            jsonObject = await Task.Run(() => JsonConvert.SerializeObject(root));

            var request = new StringContent(jsonObject, Encoding.UTF8, "application/json");

            // Posts the body-sizes root to its /root endpoint. The response is returned unchanged
            // for the caller to check HasSucceeded.
            var result = await client.CallRestServiceAsync<StatusCodeResult>(new RestRequestParameter(TestConstants.WebApiURL + "/api/v1/b2ebodysizes/root", HttpMethod.Post, null, request, "message", @params));

            return result;
        }

        #endregion

        #region Egitim

        /// <summary>
        /// Egitim ekleme-guncelleme methodu
        /// </summary>
        private async Task<RestServiceCallResponse> SaveOrUpdateStudyAsync(B2EStudyRootDTO root)
        {
            WebApiTestUtils utils = new WebApiTestUtils();

            Dictionary<string, List<string>> @params = utils.GetAuthenticationHeaderParams(HttpContext.Session);
            string jsonObject;

            jsonObject = await Task.Run(() => JsonConvert.SerializeObject(root));

            var request = new StringContent(jsonObject, Encoding.UTF8, "application/json");

            // Posts the study root. Building, sending and returning the request work exactly as in
            // the other root saves.
            var result = await client.CallRestServiceAsync<StatusCodeResult>(new RestRequestParameter(TestConstants.WebApiURL + "/api/v1/b2estudy/root", HttpMethod.Post, null, request, "message", @params));

            return result;
        }

        #endregion

        /// <summary>
        /// Sends a POST with no query parameters and no body, so the request is driven only by the
        /// authenticated session headers.
        /// </summary>
        private async Task<RestServiceCallResponse> SendChangeMailAsync()
        {
            WebApiTestUtils utils = new WebApiTestUtils();

            Dictionary<string, List<string>> @params = utils.GetAuthenticationHeaderParams(HttpContext.Session);

            var result = await client.CallRestServiceAsync<StatusCodeResult>(new RestRequestParameter(TestConstants.WebApiURL + "/api/v1/b2epersonalinformation/send-change-mail", HttpMethod.Post, null, null, "message", @params));

            return result;
        }

        #region Photo

        public async Task<IActionResult> EditPhoto()
        {
            WebApiTestUtils utils = new WebApiTestUtils();

            Dictionary<string, List<string>> @params = utils.GetAuthenticationHeaderParams(HttpContext.Session);

            // GET of the current user's photo. The session headers are passed as the only
            // identification, with no employee id in the URL.
            var response = await client.CallRestServiceAsync<EmployeeProfilePhotoDTO>(new RestRequestParameter(TestConstants.WebApiURL + "/api/v1/employees/b2e_photo", HttpMethod.Get, null, null, "message", @params));

            // If the call yields no result object, an empty DTO is used so the view always
            // receives a model.
            var profilePhoto = (EmployeeProfilePhotoDTO)response.ResultObject ?? new EmployeeProfilePhotoDTO();

            // A null photo is replaced with an empty string, so the view gets text and not null.
            profilePhoto.ProfilePhoto = profilePhoto.ProfilePhoto ?? string.Empty;

            return View(profilePhoto);
        }

        [HttpPost]
        public async Task<IActionResult> EditPhoto([FromBody]EmployeeProfilePhotoDTO dto)
        {
            // A missing body, an empty photo string or an EmployeeId of 0 skips the API call and
            // redirects to EditPersonalInfo instead of returning JSON.
            if (dto == null || string.IsNullOrEmpty(dto.ProfilePhoto) || dto.EmployeeId == 0)
            {
                return RedirectToAction("EditPersonalInfo", "PersonalInformation");
            }

            WebApiTestUtils utils = new WebApiTestUtils();

            Dictionary<string, List<string>> @params = utils.GetAuthenticationHeaderParams(HttpContext.Session);
            string jsonObject;

            // The DTO, including the photo string, is serialized off the request thread before
            // being sent as the JSON body.
            jsonObject = await Task.Run(() => JsonConvert.SerializeObject(dto));

            var request = new StringContent(jsonObject, Encoding.UTF8, "application/json");

            var postResult = await client.CallRestServiceAsync<StatusCodeResult>(new RestRequestParameter(TestConstants.WebApiURL + "/api/v1/employees/b2e_photo", HttpMethod.Post, null, request, "message", @params));

            RestServiceCallResponse result = postResult;

            var ajaxResult = new AjaxResponseModel();
            // Success is taken only from HasSucceeded. The localized message is looked up by key
            // through _localizer.
            if (result.HasSucceeded)
            {
                ajaxResult.IsSuccessful = true;
                ajaxResult.Message = _localizer.Get("OperationSuccessful");
            }
            else
            {
                // IsSuccessful stays at its default on failure. The text is the localized error
                // followed by a newline and the error detail, and only the localized line plus the
                // newline when Error is null.
                ajaxResult.Message = _localizer.Get("ErrorDuringOperation") + "\n" + result.Error?.Message;
            }

            // The outcome is always returned as JSON, on both success and failure, so the caller
            // reads IsSuccessful and Message.
            return Json(ajaxResult);
        }

        #endregion

        #region Cascading

        public async Task<JsonResult> CountryLookUp(string text)
        {
            WebApiTestUtils utils = new WebApiTestUtils();

            Dictionary<string, List<string>> @params = utils.GetAuthenticationHeaderParams(HttpContext.Session);

            // Requests up to 1000 countries through the limit query parameter, and filters
            // afterwards instead of sending the search text to the API.
            var result = await client.CallRestServiceAsync<PagedResultDto<CountryDTO>>(new RestRequestParameter(TestConstants.WebApiURL + "/api/v1/countries/", HttpMethod.Get, new Dictionary<string, List<string>> { { "limit", new List<string> { "1000" } } }, null, "message", @params));

            var countryList = ((ListResultDto<CountryDTO>)result.ResultObject).Items.ToList();

            // With no search text, the full fetched list is returned.
            if (!string.IsNullOrEmpty(text))
            {
                var culture = CultureInfo.InvariantCulture;

                // Matching is a case-insensitive substring test done by upper-casing both sides
                // with the invariant culture. For example, text "ger" becomes "GER" and matches a
                // name that upper-cases to "GERMANY".
                countryList = countryList.Where(p => p.Name.ToUpper(culture).Contains(text.ToUpper(culture))
                ).ToList();
            }


            return Json(countryList);
        }

        public async Task<JsonResult> GetCascadeCities(int countryCode)
        {
            WebApiTestUtils utils = new WebApiTestUtils();

            Dictionary<string, List<string>> @params = utils.GetAuthenticationHeaderParams(HttpContext.Session);

            // Fetches up to 9999 cities in one call, because the filtering by country happens
            // locally.
            var result = await client.CallRestServiceAsync<PagedResultDto<CityDTO>>(new RestRequestParameter(TestConstants.WebApiURL + "/api/v1/cities/", HttpMethod.Get, new Dictionary<string, List<string>> { { "limit", new List<string> { "9999" } } }, null, "message", @params));
            // Keeps only the cities of the given country. An int action parameter that is not
            // supplied binds as 0, so only cities whose CountryCode is 0 would match.
            var cities = ((ListResultDto<CityDTO>)result.ResultObject).Items.Where(city => city.CountryCode == countryCode).ToList();

            return Json(cities);
        }

        public async Task<JsonResult> GetCascadeTowns(string cityCode)
        {
            WebApiTestUtils utils = new WebApiTestUtils();

            Dictionary<string, List<string>> @params = utils.GetAuthenticationHeaderParams(HttpContext.Session);

            // Towns are fetched with the same 9999 limit and narrowed on the server side of this
            // controller, not by the API.
            var result = await client.CallRestServiceAsync<PagedResultDto<TownDTO>>(new RestRequestParameter(TestConstants.WebApiURL + "/api/v1/towns/", HttpMethod.Get, new Dictionary<string, List<string>> { { "limit", new List<string> { "9999" } } }, null, "message", @params));

            // City codes are compared with string equality, which is ordinal and case-sensitive. A
            // null cityCode matches only towns whose CityCode is also null.
            var towns = ((ListResultDto<TownDTO>)result.ResultObject).Items.Where(town => town.CityCode == cityCode).ToList();

            return Json(towns);
        }

        public async Task<JsonResult> GetCascadeLocalities(int townCode)
        {
            WebApiTestUtils utils = new WebApiTestUtils();

            Dictionary<string, List<string>> @params = utils.GetAuthenticationHeaderParams(HttpContext.Session);

            // Localities are loaded in full up to the limit and then narrowed to the selected
            // town.
            var result = await client.CallRestServiceAsync<PagedResultDto<LocalityDTO>>(new RestRequestParameter(TestConstants.WebApiURL + "/api/v1/localities/", HttpMethod.Get, new Dictionary<string, List<string>> { { "limit", new List<string> { "9999" } } }, null, "message", @params));

            // An int townCode that is not supplied binds as 0, so only localities whose TownCode
            // is 0 would be returned.
            var localities = ((ListResultDto<LocalityDTO>)result.ResultObject).Items.Where(locality => locality.TownCode == townCode).ToList();

            return Json(localities);
        }

        #endregion
    }
}
