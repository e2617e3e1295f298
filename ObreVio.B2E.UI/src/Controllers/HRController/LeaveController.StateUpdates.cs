/*
 * Exposes POST actions that move a leave absentee record to a new state by forwarding its id to a
 * matching web API endpoint under TestConstants.WebApiURL. Each action reads header values from
 * the current session, builds a RestRequestParameter whose path ends in the id (the cancel actions
 * add a flag segment), and awaits client.CallRestServiceAsync. A call counts as successful only
 * when the client reports success and the status is exactly 200 OK. The non-Ajax actions turn the
 * outcome into a localized notification and redirect to the Leave List page either way. The Ajax
 * actions return an AjaxResponseModel as JSON instead; nothing is kept between requests.
 */
using ObreVio.Services.Client;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;
using ObreVio.B2E.UI.Models;
using ObreVio.Objects.Attributes;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;

namespace ObreVio.B2E.UI.Controllers.HRController
{
    public partial class LeaveController : LHrController
    {
        /// <summary>
        /// Form post that marks the absentee record as used, then redirects to List with tabIndex
        /// passed on as selectedTabIndex. tabIndex falls back to 0 when the form omits it. The
        /// raised ValueCountLimit lets the posted form carry any number of values without being
        /// rejected by the framework's default limit.
        /// </summary>
        [HttpPost]
        [RequestFormLimits(ValueCountLimit = Int32.MaxValue)]
        public async Task<IActionResult> SetAbsenteeUsed(int absenteeId, int tabIndex = 0)
        {
            var webApiTestUtils = new WebApiTestUtils();

            // The header dictionary is rebuilt from HttpContext.Session on every call, so the
            // action needs a request with a session. The same dictionary is passed as the last
            // argument of the request parameter.
            Dictionary<string, List<string>> webApiTestUtilsGetRequestParams = webApiTestUtils.GetAuthenticationHeaderParams(HttpContext.Session);

            // absenteeId is not validated here. An id that fails to bind becomes 0, giving a path
            // ending in /set_absentee_used/0, and the API decides what that means.
            var request = new RestRequestParameter(TestConstants.WebApiURL + "/api/v1/leaves/set_absentee_used/" +
                absenteeId, HttpMethod.Post, null, null, "message",
                webApiTestUtilsGetRequestParams);
            var result = await client.CallRestServiceAsync<StatusCodeResult>(request);

            var response = result;

            // Both checks are needed. A reply the client marks as succeeded but with another
            // status, for example 204, still takes the error branch.
            if (response.HasSucceeded && response.ResponseHttpStatus == HttpStatusCode.OK)
            {
                AddSuccessNotification(_localizer.Get("OperationSuccessful"));
                return RedirectToAction("List", "Leave", new { selectedTabIndex = tabIndex });
            }

            // When Error is null, the ?. yields null and the concatenation leaves just the
            // localized prefix. The redirect matches the success branch, so the user learns the
            // outcome only from the notification.
            AddErrorNotification(_localizer.Get("ErrorDuringOperation") + response.Error?.Message);
            return RedirectToAction("List", "Leave", new { selectedTabIndex = tabIndex });
        }

        /// <summary>
        /// Ajax counterpart of SetAbsenteeUsed. It uses the same endpoint and success rule but
        /// reports the outcome in the JSON body instead of a notification and redirect.
        /// </summary>
        [HttpPost]
        [RequestFormLimits(ValueCountLimit = Int32.MaxValue)]
        public async Task<JsonResult> SetAbsenteeUsedAjax(int absenteeId)
        {
            var webApiTestUtils = new WebApiTestUtils();

            Dictionary<string, List<string>> webApiTestUtilsGetRequestParams = webApiTestUtils.GetAuthenticationHeaderParams(HttpContext.Session);

            var request = new RestRequestParameter(TestConstants.WebApiURL + "/api/v1/leaves/set_absentee_used/" +
                absenteeId, HttpMethod.Post, null, null, "message",
                webApiTestUtilsGetRequestParams);
            var result = await client.CallRestServiceAsync<StatusCodeResult>(request);

            var response = result;
            var responseModel = new AjaxResponseModel();

            if (response.HasSucceeded && response.ResponseHttpStatus == HttpStatusCode.OK)
            {
                responseModel.IsSuccessful = true;
                responseModel.Message = _localizer.Get("OperationSuccessful");
                // Json answers with HTTP 200 here and on failure alike, so the calling script must
                // read IsSuccessful rather than the status code.
                return Json(responseModel);
            }

            responseModel.IsSuccessful = false;
            // The message is built the same way as in the redirecting actions. It is the localized
            // prefix plus the API error text when one exists.
            responseModel.Message = _localizer.Get("ErrorDuringOperation") + response.Error?.Message;
            return Json(responseModel);
        }

        /// <summary>
        /// Form post that cancels the absentee request. usedApproved travels as a second path
        /// segment and defaults to false, and both outcomes redirect to the List tab given by
        /// tabIndex.
        /// </summary>
        [HttpPost]
        [RequestFormLimits(ValueCountLimit = Int32.MaxValue)]
        public async Task<IActionResult> CancelAbsenteeRequestByLeaveId(int absenteeId, int tabIndex,
            bool usedApproved = false)
        {
            var webApiTestUtils = new WebApiTestUtils();

            Dictionary<string, List<string>> webApiTestUtilsGetRequestParams = webApiTestUtils.GetAuthenticationHeaderParams(HttpContext.Session);

            // String.Concat formats the bool through ToString. For example, absenteeId 42 with
            // usedApproved false yields .../cancel_absentee_request_by_leaveId/42/False, so the
            // API receives capitalised True or False text.
            var request = new RestRequestParameter(String.Concat(TestConstants.WebApiURL + "/api/v1/leaves/cancel_absentee_request_by_leaveId/",
                absenteeId, "/", usedApproved), HttpMethod.Post, null, null, "message",
                webApiTestUtilsGetRequestParams);
            var result = await client.CallRestServiceAsync<StatusCodeResult>(request);

            var response = result;

            if (response.HasSucceeded && response.ResponseHttpStatus == HttpStatusCode.OK)
            {
                AddSuccessNotification(_localizer.Get("OperationSuccessful"));
                return RedirectToAction("List", "Leave", new { selectedTabIndex = tabIndex });
            }

            AddErrorNotification(_localizer.Get("ErrorDuringOperation") + response.Error?.Message);
            return RedirectToAction("List", "Leave", new { selectedTabIndex = tabIndex });
        }

        /// <summary>
        /// Ajax counterpart of CancelAbsenteeRequestByLeaveId. It builds the same two-segment path
        /// and returns the outcome as an AjaxResponseModel.
        /// </summary>
        [HttpPost]
        [RequestFormLimits(ValueCountLimit = Int32.MaxValue)]
        public async Task<JsonResult> CancelAbsenteeRequestByLeaveIdAjax(int absenteeId, int tabIndex,
            bool usedApproved = false)
        {
            var webApiTestUtils = new WebApiTestUtils();

            Dictionary<string, List<string>> webApiTestUtilsGetRequestParams = webApiTestUtils.GetAuthenticationHeaderParams(HttpContext.Session);

            // Same URL construction as the redirecting version. Changing the segment order here
            // without changing it there would make the two entry points call different API routes.
            var request = new RestRequestParameter(String.Concat(TestConstants.WebApiURL + "/api/v1/leaves/cancel_absentee_request_by_leaveId/",
                absenteeId, "/", usedApproved), HttpMethod.Post, null, null, "message",
                webApiTestUtilsGetRequestParams);
            var result = await client.CallRestServiceAsync<StatusCodeResult>(request);

            var response = result;
            var responseModel = new AjaxResponseModel();

            if (response.HasSucceeded && response.ResponseHttpStatus == HttpStatusCode.OK)
            {
                responseModel.IsSuccessful = true;
                responseModel.Message = _localizer.Get("OperationSuccessful");
                return Json(responseModel);
            }

            responseModel.IsSuccessful = false;
            responseModel.Message = _localizer.Get("ErrorDuringOperation") + response.Error?.Message;
            return Json(responseModel);
        }

        /// <summary>
        /// Form post that confirms realisation of the absentee record. It calls
        /// set_realisation_confirmation/{absenteeId}, and both branches redirect to the Leave List
        /// page.
        /// </summary>
        [HttpPost]
        [RequestFormLimits(ValueCountLimit = Int32.MaxValue)]
        public async Task<IActionResult> SetRealisationConfirmation(int absenteeId, int tabIndex)
        {
            var webApiTestUtils = new WebApiTestUtils();

            Dictionary<string, List<string>> webApiTestUtilsGetRequestParams = webApiTestUtils.GetAuthenticationHeaderParams(HttpContext.Session);

            var request = new RestRequestParameter(TestConstants.WebApiURL + "/api/v1/leaves/set_realisation_confirmation/" +
                absenteeId, HttpMethod.Post, null, null, "message",
                webApiTestUtilsGetRequestParams);
            var result = await client.CallRestServiceAsync<StatusCodeResult>(request);

            var response = result;

            if (response.HasSucceeded && response.ResponseHttpStatus == HttpStatusCode.OK)
            {
                AddSuccessNotification(_localizer.Get("OperationSuccessful"));
                return RedirectToAction("List", "Leave", new {tabIndex});
            }

            AddErrorNotification(_localizer.Get("ErrorDuringOperation") + response.Error?.Message);
            return RedirectToAction("List", "Leave", new { selectedTabIndex = tabIndex });
        }

        /// <summary>
        /// Ajax counterpart of SetRealisationConfirmation. It takes no tab index because no
        /// redirect follows.
        /// </summary>
        [HttpPost]
        [RequestFormLimits(ValueCountLimit = Int32.MaxValue)]
        public async Task<JsonResult> SetRealisationConfirmationAjax(int absenteeId)
        {
            var webApiTestUtils = new WebApiTestUtils();

            Dictionary<string, List<string>> webApiTestUtilsGetRequestParams = webApiTestUtils.GetAuthenticationHeaderParams(HttpContext.Session);

            var request = new RestRequestParameter(TestConstants.WebApiURL + "/api/v1/leaves/set_realisation_confirmation/" +
                absenteeId, HttpMethod.Post, null, null, "message",
                webApiTestUtilsGetRequestParams);
            var result = await client.CallRestServiceAsync<StatusCodeResult>(request);

            var response = result;
            var responseModel = new AjaxResponseModel();

            if (response.HasSucceeded && response.ResponseHttpStatus == HttpStatusCode.OK)
            {
                responseModel.IsSuccessful = true;
                responseModel.Message = _localizer.Get("OperationSuccessful");
                return Json(responseModel);
            }

            responseModel.IsSuccessful = false;
            responseModel.Message = _localizer.Get("ErrorDuringOperation") + response.Error?.Message;
            return Json(responseModel);
        }

        /// <summary>
        /// Supervisor acceptance. The action name differs from its endpoint, which is
        /// accept_as_supervisor/{absenteeId}, so a search by route text will not find this method
        /// by name.
        /// </summary>
        [HttpPost]
        [RequestFormLimits(ValueCountLimit = Int32.MaxValue)]
        public async Task<JsonResult> SetRealisationAcceptRequestAsSupervisorAjax(int absenteeId)
        {
            var webApiTestUtils = new WebApiTestUtils();

            Dictionary<string, List<string>> webApiTestUtilsGetRequestParams = webApiTestUtils.GetAuthenticationHeaderParams(HttpContext.Session);

            var request = new RestRequestParameter(TestConstants.WebApiURL + "/api/v1/leaves/accept_as_supervisor/" +
                                                   absenteeId, HttpMethod.Post, null, null, "message",
                webApiTestUtilsGetRequestParams);
            var result = await client.CallRestServiceAsync<StatusCodeResult>(request);

            var response = result;
            var responseModel = new AjaxResponseModel();

            // The success rule is the same as everywhere in this controller. Only 200 OK with
            // HasSucceeded counts.
            if (response.HasSucceeded && response.ResponseHttpStatus == HttpStatusCode.OK)
            {
                responseModel.IsSuccessful = true;
                responseModel.Message = _localizer.Get("OperationSuccessful");
                return Json(responseModel);
            }

            responseModel.IsSuccessful = false;
            responseModel.Message = _localizer.Get("ErrorDuringOperation") + response.Error?.Message;
            return Json(responseModel);
        }

        /// <summary>
        /// Posts to cancellation_confirmation/{absenteeId} and reports the result as JSON. No
        /// redirect or notification is produced.
        /// </summary>
        [HttpPost]
        [RequestFormLimits(ValueCountLimit = Int32.MaxValue)]
        public async Task<JsonResult> SetCancellationConfirmationAjax(int absenteeId)
        {
            var webApiTestUtils = new WebApiTestUtils();

            Dictionary<string, List<string>> webApiTestUtilsGetRequestParams = webApiTestUtils.GetAuthenticationHeaderParams(HttpContext.Session);

            var request = new RestRequestParameter(TestConstants.WebApiURL + "/api/v1/leaves/cancellation_confirmation/" +
                absenteeId, HttpMethod.Post, null, null, "message",
                webApiTestUtilsGetRequestParams);
            var result = await client.CallRestServiceAsync<StatusCodeResult>(request);

            var response = result;
            var responseModel = new AjaxResponseModel();

            if (response.HasSucceeded && response.ResponseHttpStatus == HttpStatusCode.OK)
            {
                responseModel.IsSuccessful = true;
                responseModel.Message = _localizer.Get("OperationSuccessful");
                return Json(responseModel);
            }

            responseModel.IsSuccessful = false;
            responseModel.Message = _localizer.Get("ErrorDuringOperation") + response.Error?.Message;
            return Json(responseModel);
        }

        /// <summary>
        /// Supervisor rejection. Although the name lacks the Ajax suffix, it returns JsonResult
        /// like the Ajax actions, so callers must expect an AjaxResponseModel body rather than a
        /// redirect.
        /// </summary>
        [HttpPost]
        [RequestFormLimits(ValueCountLimit = Int32.MaxValue)]
        public async Task<JsonResult> SetRejectRequestAsSupervisor(int absenteeId)
        {
            var webApiTestUtils = new WebApiTestUtils();

            Dictionary<string, List<string>> webApiTestUtilsGetRequestParams = webApiTestUtils.GetAuthenticationHeaderParams(HttpContext.Session);

            // The path is reject_request_as_supervisor followed directly by the id, with no
            // trailing flag segment.
            var request = new RestRequestParameter(TestConstants.WebApiURL + "/api/v1/leaves/reject_request_as_supervisor/" +
                                                   absenteeId, HttpMethod.Post, null, null, "message",
                webApiTestUtilsGetRequestParams);
            var result = await client.CallRestServiceAsync<StatusCodeResult>(request);

            var response = result;
            var responseModel = new AjaxResponseModel();

            if (response.HasSucceeded && response.ResponseHttpStatus == HttpStatusCode.OK)
            {
                responseModel.IsSuccessful = true;
                responseModel.Message = _localizer.Get("OperationSuccessful");
                return Json(responseModel);
            }

            // On any failure, including a non-200 reply the client marks as succeeded,
            // IsSuccessful is false. The message joins the localized prefix with the API error
            // text when Error is present.
            responseModel.IsSuccessful = false;
            responseModel.Message = _localizer.Get("ErrorDuringOperation") + response.Error?.Message;
            return Json(responseModel);
        }
    }
}
