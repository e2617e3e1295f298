/*
 * Controller actions for HR personal information forward requests to a remote web API and pass the
 * results back to the browser. Every action builds authentication headers from the current session
 * through WebApiTestUtils. It then calls client.CallRestServiceAsync with a RestRequestParameter
 * and turns the outcome into JSON or a view. The two driver's license save actions post the
 * serialized model and report success or failure in an AjaxResponseModel, while the view action
 * loads a temp record by id. The lookup actions fetch countries or document groups and filter them
 * by name in memory, and every exception is routed to exceptionActionResult or exceptionResult.
 */
using ObreVio.Services.Client;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using ObreVio.B2E.UI.Models;
using ObreVio.Objects.Attributes;
using ObreVio.Objects.Domain.B2E;
using ObreVio.Objects.Domain.Base;
using ObreVio.Objects.Domain.Geographical;
using ObreVio.Objects.UI;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Newtonsoft.Json;

namespace ObreVio.B2E.UI.Controllers.HRController
{
    public partial class PersonalInformationController : LHrController
    {
        
        #region Drivers License

        /// <summary>
        /// Posts the license model to the temps/save_from_real endpoint and reports the outcome as
        /// JSON. On success IsSuccessful is set with a localized message; otherwise only Message is
        /// set, to the API error text, or null when the response has no Error.
        /// </summary>
        [HttpPost]
        public async Task<JsonResult> SaveFromReal([FromBody] B2EDriversLicenseDTO model)
        {
            AjaxResponseModel response = new AjaxResponseModel();
            try
            {
                WebApiTestUtils webApiTestUtils = new WebApiTestUtils();
                // The headers are taken from the session, so the API call carries whatever
                // authentication values the current user's session holds.
                Dictionary<string, List<string>> header = webApiTestUtils.GetAuthenticationHeaderParams(HttpContext.Session);
                // Serialization runs on a thread-pool thread through Task.Run, and the resulting
                // JSON is sent as a UTF-8 application/json body.
                string json1 = await Task.Run(() => JsonConvert.SerializeObject(model));
                StringContent SC1 = new StringContent(json1, System.Text.Encoding.UTF8, "application/json");

                RestRequestParameter rqp = new RestRequestParameter(TestConstants.WebApiURL + "/api/v1/b2edriverslicense/temps/save_from_real",
                    HttpMethod.Post, null, SC1, "message", header);

                // Only HasSucceeded and Error are read from this response; no result object is
                // used by this action.
                RestServiceCallResponse serviceCallResponse = await client.CallRestServiceAsync<StatusCodeResult>(rqp);

                if (serviceCallResponse.HasSucceeded)
                {
                    response.IsSuccessful = true;
                    response.Message = _localizer.Get("OperationSuccessful");
                }
                else
                {
                    response.Message = serviceCallResponse.Error?.Message;
                }
                return Json(response);
            }
            catch (Exception ex)
            {
                // Serialization or transport failures land here and produce the shared JSON error
                // result instead of an AjaxResponseModel.
                return exceptionActionResult(ex);
            }
        }


        /// <summary>
        /// Follows the same steps as SaveFromReal, but the model is posted to the temps/update
        /// endpoint instead.
        /// </summary>
        [HttpPost]
        public async Task<JsonResult> SaveFromTemp([FromBody] B2EDriversLicenseDTO model)
        {
            AjaxResponseModel response = new AjaxResponseModel();
            try
            {
                WebApiTestUtils webApiTestUtils = new WebApiTestUtils();
                Dictionary<string, List<string>> header = webApiTestUtils.GetAuthenticationHeaderParams(HttpContext.Session);
                
                string json1 = await Task.Run(() => JsonConvert.SerializeObject(model));
                StringContent SC1 = new StringContent(json1, System.Text.Encoding.UTF8, "application/json");

                RestRequestParameter rqp = new RestRequestParameter(TestConstants.WebApiURL + "/api/v1/b2edriverslicense/temps/update",
                    HttpMethod.Post, null, SC1, "message", header);

                RestServiceCallResponse serviceCallResponse = await client.CallRestServiceAsync<StatusCodeResult>(rqp);

                if (serviceCallResponse.HasSucceeded)
                {
                    response.IsSuccessful = true;
                    response.Message = _localizer.Get("OperationSuccessful");
                }
                else
                {
                    response.Message = serviceCallResponse.Error?.Message;
                }
                return Json(response);
            }
            catch (Exception ex)
            {
                return exceptionActionResult(ex);
            }
        }

        /// <summary>
        /// Renders the DriversLicense view for the temp record with this id. When the API call does
        /// not succeed, the view receives a new empty DTO instead of an error page.
        /// </summary>
        [HttpGet]
        public async Task<IActionResult> DriversLicense(int id)
        {
            B2EDriversLicenseDTO driversLicenseDTO = new B2EDriversLicenseDTO();
            try
            {
                WebApiTestUtils testUtils = new WebApiTestUtils();
                // The id is appended to the path, so id 42 requests the address ending in
                // temps/42.
                RestServiceCallResponse serviceCallResponseTemps = await client.CallRestServiceAsync<B2EDriversLicenseDTO>(new RestRequestParameter(TestConstants.WebApiURL + "/api/v1/b2edriverslicense/temps/" + id,
                        HttpMethod.Get, null, null, "message", testUtils.GetAuthenticationHeaderParams(HttpContext.Session)));
                if (serviceCallResponseTemps.HasSucceeded)
                {
                    driversLicenseDTO = (B2EDriversLicenseDTO)serviceCallResponseTemps.ResultObject;
                }
                return View(driversLicenseDTO);
            }
            catch (Exception ex)
            {
                // Unlike the JSON actions, a failure here renders a page-level error result tied
                // to the Employee page.
                return exceptionResult(ex, PageParametersModel.SupportedPages.Employee);
            }
        }

        #endregion

        #region Countries

        /// <summary>
        /// Returns the countries whose names contain the given text, ignoring case, as a JSON list.
        /// </summary>
        [HttpGet]
        public async Task<JsonResult> GetAllCountries(string text)
        {
            try
            {
                WebApiTestUtils testUtils = new WebApiTestUtils();
                // Sends limit with the value 1000 as a request parameter, and only the Items of
                // the returned page are filtered and returned.
                RestServiceCallResponse serviceCallResponse =
                    await client.CallRestServiceAsync<PagedResultDto<CountryDTO>>(new RestRequestParameter(
                        TestConstants.WebApiURL + "/api/v1/countries/",
                        HttpMethod.Get, new Dictionary<string, List<string>>
                        {
                            {"limit", new List<string> {"1000"}}
                        }, null, "message", testUtils.GetAuthenticationHeaderParams(HttpContext.Session)));
                List<CountryDTO> all = ((PagedResultDto<CountryDTO>)serviceCallResponse.ResultObject).Items.ToList();
                // A null or empty text skips filtering, so the whole fetched list is returned.
                if (!string.IsNullOrEmpty(text))
                {       
                    var currentCulture = CultureInfo.InvariantCulture;
                    // Both sides are lowercased with the invariant culture, so text "GER" matches
                    // "Germany" because "germany" contains "ger".
                    all = all.Where(c => c.Name.ToLower(currentCulture).Contains(text.ToLower(currentCulture))).ToList();
                }
                return Json(all);
            }
            catch (Exception ex)
            {
                return exceptionActionResult(ex);
            }
        }

        #endregion
        #region Documents
        /// <summary>
        /// Tüm doküman grubları dönüyor
        /// </summary>
        /// <returns>Json</returns>
        [HttpGet]
        public async Task<JsonResult> GetAllDocumentGroup(string text)
        {
            try
            {
                WebApiTestUtils testUtils = new WebApiTestUtils();
                // Unlike the country lookup, no request parameters are passed, so the list holds
                // whatever page the API returns by default.
                RestServiceCallResponse serviceCallResponse =
                    await client.CallRestServiceAsync<PagedResultDto<DocumentGroupDTO>>(new RestRequestParameter(
                        TestConstants.WebApiURL + "/api/v1/documentGroup/",
                        HttpMethod.Get, null, null, "message", testUtils.GetAuthenticationHeaderParams(HttpContext.Session)));
                List<DocumentGroupDTO> all = new List<DocumentGroupDTO>();
                // The page Items are copied into a list so that the filter below can replace it.
                foreach(DocumentGroupDTO item in ((PagedResultDto<DocumentGroupDTO>)serviceCallResponse.ResultObject).Items)
                {
                    all.Add(item); 
                }
                if (!string.IsNullOrEmpty(text))
                {       
                    var currentCulture = CultureInfo.InvariantCulture;
                    // Uses the same invariant-culture, lowercase Contains filter as the country
                    // lookup.
                    all = all.Where(c => c.Name.ToLower(currentCulture).Contains(text.ToLower(currentCulture))).ToList();
                }
                return Json(all);
            }
            catch (Exception ex)
            {
                return exceptionActionResult(ex);
            }
        }
        #endregion
    }
}
