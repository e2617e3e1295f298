/*
 * Handles an employee's own advance requests by relaying each action to the web API under
 * /api/v1/advance. Each API-calling action first builds authentication header parameters from the
 * current session. It then calls the shared client and casts the response's ResultObject to the
 * DTO type it asked for. Reads feed views, a Kendo grid or JSON lookups. Writes report their
 * outcome through notifications. Edit and delete redirect back to Finance List on tab 1, the tab
 * whose notification count List refreshes.
 */
using Kendo.Mvc.UI;
using ObreVio.Services.Client;
using ObreVio.B2E.UI.Extensions;
using ObreVio.B2E.UI.Models;
using ObreVio.Objects.Domain.Employee;
using ObreVio.Objects.Domain.Finance;
using ObreVio.Objects.Domain.General;
using ObreVio.Objects.UI;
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
    public partial class FinanceController : LHrController
    {

        public IActionResult MyAdvanceRequests()
        {
            return View();
        }

        /// <summary>
        /// Loads one request by appending the id to the path; the same GET also serves
        /// EditAdvanceRequest, so both views receive the identical model.
        /// </summary>
        public async Task<IActionResult> AdvanceRequestDetails(int advanceRequestId)
        {
            var testUtil = new WebApiTestUtils();
            var authenticationHeaderParams = testUtil.GetAuthenticationHeaderParams(HttpContext.Session);

            RestRequestParameter parameter = new RestRequestParameter(TestConstants.WebApiURL + "/api/v1/advance/me/requests/" + advanceRequestId , HttpMethod.Get, null, null, "message", authenticationHeaderParams);
            RestServiceCallResponse result = await client.CallRestServiceAsync<AdvanceRequestDTO>(parameter);

            AdvanceRequestDTO model = (AdvanceRequestDTO)result.ResultObject;

            return View(model);
        }
      
        /// <summary>
        /// Read action for the Kendo grid: SetParametersWithPaging receives the grid request and
        /// the free-text filter to build the query parameters. The paged result is converted
        /// against that same request so the grid gets its page rows and total.
        /// </summary>
        public async Task<IActionResult> _GetMyAdvanceRequests([DataSourceRequest]  DataSourceRequest request , string filter)
        {
            var testUtil = new WebApiTestUtils();
            var authenticationHeaderParams = testUtil.GetAuthenticationHeaderParams(HttpContext.Session);

            RestRequestParameter parameter = new RestRequestParameter(TestConstants.WebApiURL + "/api/v1/advance/me/requests",
                HttpMethod.Get, SetParametersWithPaging(request, null, filter), null, "message", authenticationHeaderParams);
            RestServiceCallResponse response = await client.CallRestServiceAsync<PagedResultDto<AdvanceRequestDTO>>(parameter);
            IPagedResult<AdvanceRequestDTO> result = (IPagedResult<AdvanceRequestDTO>)response.ResultObject;

            var dsReponse = _pagedResultToDataSourceResultConverter.ConvertToDataSourceResult(result, request);

            return Json(dsReponse);
        }

        /// <summary>
        /// Fetches the whole currency list on every call and filters it in memory. Null or empty
        /// text returns the full list. Otherwise it keeps items whose Text contains the text,
        /// ignoring case; for example, "us" keeps an item with Text "USD".
        /// </summary>
        public async Task<JsonResult> CurrencyLookUp(string text)
        {
            var testUtil = new WebApiTestUtils();
            var authenticationHeaderParams = testUtil.GetAuthenticationHeaderParams(HttpContext.Session);

            RestRequestParameter parameter = new RestRequestParameter(TestConstants.WebApiURL + "/api/v1/advance/currency",
                HttpMethod.Get, null, null, "message", authenticationHeaderParams);
            RestServiceCallResponse response = await client.CallRestServiceAsync<PagedResultDto<SelectListItemDTO>>(parameter);
            List<SelectListItemDTO> currencyList = ((PagedResultDto<SelectListItemDTO>)response.ResultObject).Items.ToList();
            if (!string.IsNullOrEmpty(text))
            {
                // Invariant upper-casing keeps matches independent of the current UI culture,
                // whose casing rules can differ for some letters.
                var invCulture = CultureInfo.InvariantCulture;

                currencyList = currencyList.Where(p => p.Text.ToUpper(invCulture).Contains(text.ToUpper(invCulture))).ToList();

            }

            return Json(currencyList);
        }

        /// <summary>
        /// Supplies an empty DTO so the form binds to default values.
        /// </summary>
        public IActionResult AddAdvanceRequest()
        {
            return View(new AdvanceRequestDTO());
        }

        /// <summary>
        /// Returns an AjaxResponseModel as JSON rather than redirecting, leaving the calling script
        /// to act on IsSuccessful. Message is only set on failure, and is null when the response
        /// carries no Error.
        /// </summary>
        [HttpPost]
        public async Task<JsonResult> AddAdvanceRequest(AdvanceRequestDTO dto)
        {
            var testUtil = new WebApiTestUtils();
            var authenticationHeaderParams = testUtil.GetAuthenticationHeaderParams(HttpContext.Session);

            // Task.Run only moves serialization onto a pool thread; the JSON produced is the same
            // as a direct call.
            var serializedDTO = await Task.Run(() => JsonConvert.SerializeObject(dto));
            StringContent json = new StringContent(serializedDTO, Encoding.UTF8, "application/json");
            // POSTs to the collection URL to create a request; the body holds the whole DTO.
            RestRequestParameter parameter = new RestRequestParameter(TestConstants.WebApiURL + "/api/v1/advance/me/requests",
                HttpMethod.Post, null, json, "message", authenticationHeaderParams);
            RestServiceCallResponse result = await client.CallRestServiceAsync<StatusCodeResult>(parameter);
            AjaxResponseModel response = new AjaxResponseModel();
            if (result.HasSucceeded)
            {
                response.IsSuccessful = true;
                AddSuccessNotification(_localizer.Get("OperationSuccessful"));
            }
            else
            {
                response.IsSuccessful = false;
                response.Message = result.Error?.Message;
            }
            return Json(response);
        }

        public async Task<IActionResult> EditAdvanceRequest(int advanceRequestId)
        {
            var testUtil = new WebApiTestUtils();
            var authenticationHeaderParams = testUtil.GetAuthenticationHeaderParams(HttpContext.Session);

            RestRequestParameter parameter = new RestRequestParameter(TestConstants.WebApiURL + "/api/v1/advance/me/requests/" + advanceRequestId,
                HttpMethod.Get, null, null, "message", authenticationHeaderParams);
            RestServiceCallResponse result = await client.CallRestServiceAsync<AdvanceRequestDTO>(parameter);

            AdvanceRequestDTO model = (AdvanceRequestDTO)result.ResultObject;
            return View(model);
        }

        /// <summary>
        /// PUTs to the collection URL with no id in the path, so the request to update is
        /// identified only by what the serialized DTO carries.
        /// </summary>
        [HttpPost]
        public async Task<ActionResult> EditAdvanceRequest(AdvanceRequestDTO dto)
        {
            var testUtil = new WebApiTestUtils();
            var authenticationHeaderParams = testUtil.GetAuthenticationHeaderParams(HttpContext.Session);
            string serializedDto = await Task.Run(() => JsonConvert.SerializeObject(dto));
            StringContent json = new StringContent(serializedDto, Encoding.UTF8, "application/json");

            RestRequestParameter parameter = new RestRequestParameter(TestConstants.WebApiURL + "/api/v1/advance/me/requests",
                HttpMethod.Put, null, json, "message", authenticationHeaderParams);
            RestServiceCallResponse result = await client.CallRestServiceAsync<StatusCodeResult>(parameter);
            // Success needs both HasSucceeded and status 200; any other status, such as 204, takes
            // the error branch. Both branches redirect to the same tab, and only the notification
            // differs.
            if (result.HasSucceeded && result.ResponseHttpStatus == System.Net.HttpStatusCode.OK)
            {
                AddSuccessNotification(_localizer.Get("OperationSuccessful"));
                return RedirectToAction("List", "Finance", new { selectedTabIndex = 1 });
            }
            else
            {
                AddErrorNotification(result.Error?.Message);
                return RedirectToAction("List", "Finance", new { selectedTabIndex = 1 });
            }
        }

        /// <summary>
        /// Renders a confirmation view whose model is just the id, which the POST action then
        /// receives back.
        /// </summary>
        public IActionResult DeleteAdvanceRequest(int advanceRequestId)
        {
            return View(advanceRequestId);
        }

        [HttpPost]
        public async Task<IActionResult> DeleteAdvanceRequestAsync(int advanceRequestId)
        {
            var testUtil = new WebApiTestUtils();
            var authenticationHeaderParams = testUtil.GetAuthenticationHeaderParams(HttpContext.Session);
            RestRequestParameter parameter = new RestRequestParameter(TestConstants.WebApiURL + "/api/v1/advance/me/requests/" + advanceRequestId,
                HttpMethod.Delete, null, null, "message", authenticationHeaderParams);
            RestServiceCallResponse result = await client.CallRestServiceAsync<StatusCodeResult>(parameter);

            // Uses the same success rule as the edit: only a succeeded call with status 200 counts
            // as success.
            if (result.HasSucceeded && result.ResponseHttpStatus == System.Net.HttpStatusCode.OK)
            {
                AddSuccessNotification(_localizer.Get("OperationSuccessful"));
                return RedirectToAction("List", "Finance", new { selectedTabIndex = 1 });
            }
            else
            {
                AddErrorNotification(result.Error?.Message);
                return RedirectToAction("List", "Finance", new { selectedTabIndex = 1 });
            }
        }

        /// <summary>
        /// Options for the status filter. Only Text is localized; the Value codes "0" to "4" stay
        /// fixed in every language.
        /// </summary>
        public JsonResult GetAdvanceRequestStatusFilter()
        {
            var items = new List<SelectListItemDTO>
            {
                new SelectListItemDTO { Value = "0", Text = _localizer.Get("RequestCompleted")},
                new SelectListItemDTO { Value = "1", Text = _localizer.Get("Approved") },
                new SelectListItemDTO { Value = "2", Text = _localizer.Get("Rejected") },
                new SelectListItemDTO { Value = "3", Text = _localizer.Get("Realized") },
                new SelectListItemDTO { Value = "4", Text = _localizer.Get("Cancelled") },
            };
            return Json(items);
        }
    }
}
