/*
 * Passes leave-approval actions from the HR pages on to a web API. Each POST action reads
 * authentication header parameters from the session, builds an endpoint URL from the leave id, and
 * awaits `client.CallRestServiceAsync`. For withdrawing an approval, the URL also carries a flag
 * and an escaped reason. A call counts as successful only when `HasSucceeded` is true and the
 * status is 200; otherwise the API's error text, if any, is appended to a localized prefix. Ajax
 * actions answer with an `AjaxResponseModel` as JSON, form actions set a notification and redirect
 * to the Leave list, and the GET actions only render a confirmation view for the id.
 */
using ObreVio.Objects.Common;
using ObreVio.Services.Client;
using ObreVio.Services.Util;
using ObreVio.Enums;
using ObreVio.Business;
using ObreVio.Objects.Enum;
using ObreVio.Resources.Absentee;
using ObreVio.Business.AbsenteeManagement;
using ObreVio.Objects.Attributes;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Net;
using System.Threading.Tasks;
using ObreVio.Objects.Domain.Absentee;
using ObreVio.B2E.UI.Models;
using Microsoft.Extensions.Localization;
using ObreVio.Resources;

namespace ObreVio.B2E.UI.Controllers.HRController
{
    /// <summary>
    /// Every action here requires an authenticated user, and each POST action forwards that user's
    /// session-held authentication parameters to the API.
    /// </summary>
    [LMenuItemName("Leaves")]
    [Authorize]
    public class LeaveController : LHrController
    {
        /// <summary>
        /// Cancels a leave through the API and reports the outcome as JSON. The bool is
        /// interpolated with its .NET text, so absenteeId 7 with usedApproved false posts to
        /// ".../cancel_absentee_request_by_leaveId/7/False".
        /// </summary>
        [HttpPost]
        public async Task<JsonResult> CancelAbsenceAjaxAsync(int absenteeId, int tabIndex = 0, bool usedApproved = false)
        {
            var kendoConnector = new WebApiTestUtils();
            // Header parameters are taken from the current session on each request, so the API
            // call is made on behalf of whoever is logged in.
            var authenticationHeaderParams = kendoConnector.GetAuthenticationHeaderParams(HttpContext.Session);

            var param = new RestRequestParameter($"{TestConstants.WebApiURL}/api/v1/leaves/cancel_absentee_request_by_leaveId/{absenteeId}/{usedApproved}", HttpMethod.Post, null, null, "message", authenticationHeaderParams);
            var result = await client.CallRestServiceAsync<StatusCodeResult>(param);

            AjaxResponseModel ajaxResponse = new AjaxResponseModel();

            // Both checks must hold: a call reporting success but returning, say, 204 No Content
            // falls through to the failure branch.
            if (result.HasSucceeded && result.ResponseHttpStatus == HttpStatusCode.OK)
            {
                ajaxResponse.IsSuccessful = true;
                ajaxResponse.Message = _localizer.Get("OperationSuccessful");
                return Json(ajaxResponse);
            }
            ajaxResponse.IsSuccessful = false;
            // With a null `Error`, the null-conditional yields null and string concatenation
            // treats it as empty, so the message is just the localized prefix.
            ajaxResponse.Message = _localizer.Get("ErrorDuringOperation") + result.Error?.Message;
            return Json(ajaxResponse);
        }

        /// <summary>
        /// Shows the confirmation form for marking a leave as used. The tab index is kept in
        /// ViewBag so the form can post it back and the list reopens on the same tab.
        /// </summary>
        public IActionResult ApproveUsed(int absenteeId, int tabIndex = 0)
        {
            ViewBag.tabIndex = tabIndex;
            return View(new LeaveDTO() { LeaveId = absenteeId });

        }

        /// <summary>
        /// Form version of the realisation confirmation. Both outcomes redirect to the same list
        /// action and tab, so only the notification differs between success and failure.
        /// </summary>
        [HttpPost]
        public async Task<IActionResult> ApproveUsedAsync(int absenteeId, int tabIndex = 0)
        {
            var kendoConnector = new WebApiTestUtils();
            var authenticationHeaderParams = kendoConnector.GetAuthenticationHeaderParams(HttpContext.Session);

            var param = new RestRequestParameter($"{TestConstants.WebApiURL}/api/v1/leaves/set_realisation_confirmation/{absenteeId}", HttpMethod.Post, null, null, "message", authenticationHeaderParams);
            var result = await client.CallRestServiceAsync<StatusCodeResult>(param);

            if (result.HasSucceeded && result.ResponseHttpStatus == HttpStatusCode.OK)
            {
                AddSuccessNotification(_localizer.Get("OperationSuccessful"));
                return RedirectToAction("List", "Leave", new { tabIndex = tabIndex });
            }

            AddErrorNotification(_localizer.Get("ErrorDuringOperation") + result.Error?.Message);
            return RedirectToAction("List", "Leave", new { tabIndex = tabIndex });
        }

        /// <summary>
        /// JSON counterpart of `ApproveUsedAsync`, calling the same set_realisation_confirmation
        /// endpoint. Instead of redirecting, it returns the success flag and message for the page's
        /// script.
        /// </summary>
        [HttpPost]
        public async Task<JsonResult> ApproveUsedAjaxAsync(int absenteeId, int tabIndex = 0)
        {
            var kendoConnector = new WebApiTestUtils();
            var authenticationHeaderParams = kendoConnector.GetAuthenticationHeaderParams(HttpContext.Session);

            var param = new RestRequestParameter($"{TestConstants.WebApiURL}/api/v1/leaves/set_realisation_confirmation/{absenteeId}", HttpMethod.Post, null, null, "message", authenticationHeaderParams);
            var result = await client.CallRestServiceAsync<StatusCodeResult>(param);

            AjaxResponseModel ajaxResponse = new AjaxResponseModel();

            if (result.HasSucceeded && result.ResponseHttpStatus == HttpStatusCode.OK)
            {
                ajaxResponse.IsSuccessful = true;
                ajaxResponse.Message = _localizer.Get("OperationSuccessful");
                return Json(ajaxResponse);
            }
            ajaxResponse.IsSuccessful = false;
            ajaxResponse.Message = _localizer.Get("ErrorDuringOperation") + result.Error?.Message;
            return Json(ajaxResponse);
        }

        /// <summary>
        /// Accepts a leave request as supervisor through the API. The result reaches the caller
        /// only as the JSON flag and message.
        /// </summary>
        [HttpPost]
        public async Task<JsonResult> ApproveRequestAsync(int absenteeId, int tabIndex = 0)
        {
            var kendoConnector = new WebApiTestUtils();
            var authenticationHeaderParams = kendoConnector.GetAuthenticationHeaderParams(HttpContext.Session);

            var param = new RestRequestParameter($"{TestConstants.WebApiURL}/api/v1/leaves/accept_as_supervisor/{absenteeId}", HttpMethod.Post, null, null, "message", authenticationHeaderParams);
            var result = await client.CallRestServiceAsync<StatusCodeResult>(param);

            AjaxResponseModel ajaxResponse = new AjaxResponseModel();

            if (result.HasSucceeded && result.ResponseHttpStatus == HttpStatusCode.OK)
            {
                ajaxResponse.IsSuccessful = true;
                ajaxResponse.Message = _localizer.Get("OperationSuccessful");
                return Json(ajaxResponse);
            }
            ajaxResponse.IsSuccessful = false;
            ajaxResponse.Message = _localizer.Get("ErrorDuringOperation") + result.Error?.Message;
            return Json(ajaxResponse);
        }

        /// <summary>
        /// Confirms a cancellation of the given leave through the cancellation_confirmation
        /// endpoint. Failure handling is the same as in the other JSON actions.
        /// </summary>
        [HttpPost]
        public async Task<JsonResult> ApproveCancellationAsync(int absenteeId, int tabIndex = 0)
        {
            var kendoConnector = new WebApiTestUtils();
            var authenticationHeaderParams = kendoConnector.GetAuthenticationHeaderParams(HttpContext.Session);

            var param = new RestRequestParameter($"{TestConstants.WebApiURL}/api/v1/leaves/cancellation_confirmation/{absenteeId}", HttpMethod.Post, null, null, "message", authenticationHeaderParams);
            var result = await client.CallRestServiceAsync<StatusCodeResult>(param);

            AjaxResponseModel ajaxResponse = new AjaxResponseModel();

            if (result.HasSucceeded && result.ResponseHttpStatus == HttpStatusCode.OK)
            {
                ajaxResponse.IsSuccessful = true;
                ajaxResponse.Message = _localizer.Get("OperationSuccessful");
                return Json(ajaxResponse);
            }
            ajaxResponse.IsSuccessful = false;
            ajaxResponse.Message = _localizer.Get("ErrorDuringOperation") + result.Error?.Message;
            return Json(ajaxResponse);
        }

        /// <summary>
        /// Rejects a leave request as supervisor. Like the other JSON actions, an HTTP 200 with
        /// `HasSucceeded` is the only outcome treated as success.
        /// </summary>
        [HttpPost]
        public async Task<JsonResult> RejectRequestAsync(int absenteeId, int tabIndex = 0)
        {
            var kendoConnector = new WebApiTestUtils();
            var authenticationHeaderParams = kendoConnector.GetAuthenticationHeaderParams(HttpContext.Session);

            var param = new RestRequestParameter($"{TestConstants.WebApiURL}/api/v1/leaves/reject_request_as_supervisor/{absenteeId}", HttpMethod.Post, null, null, "message", authenticationHeaderParams);
            var result = await client.CallRestServiceAsync<StatusCodeResult>(param);

            AjaxResponseModel ajaxResponse = new AjaxResponseModel();

            if (result.HasSucceeded && result.ResponseHttpStatus == HttpStatusCode.OK)
            {
                ajaxResponse.IsSuccessful = true;
                ajaxResponse.Message = _localizer.Get("OperationSuccessful");
                return Json(ajaxResponse);
            }
            ajaxResponse.IsSuccessful = false;
            ajaxResponse.Message = _localizer.Get("ErrorDuringOperation") + result.Error?.Message;
            return Json(ajaxResponse);
        }

        /// <summary>
        /// GET overload that renders the withdraw-approval form. The tab is stored under the
        /// ViewBag key "selectedTabIndex", unlike the "tabIndex" key used by `ApproveUsed`.
        /// </summary>
        public IActionResult CancelApproval(int leaveId, int selectedTabIndex = 0)
        {
            ViewBag.selectedTabIndex = selectedTabIndex;
            return View(new LeaveDTO() { LeaveId = leaveId });
        }

        /// <summary>
        /// POST overload of `CancelApproval`. It is told apart from the GET overload by
        /// `[HttpPost]` and its parameters, and it receives the leave id as `absenteeId` rather
        /// than `leaveId`.
        /// </summary>
        [HttpPost]
        public async Task<IActionResult> CancelApproval(int absenteeId, bool hasApprovalProcessAbsenceRequest, int selectedTabIndex = 0, string RequestApprovalWithdrawReason = null)
        {
            var kendoConnector = new WebApiTestUtils();
            var authenticationHeaderParams = kendoConnector.GetAuthenticationHeaderParams(HttpContext.Session);

            // `Uri.EscapeDataString` throws on null, hence the fallback to an empty string. Spaces
            // and slashes are percent-encoded, so "ill / away" becomes "ill%20%2F%20away".
            string RequestApproval_WithdrawReason_Updated = Uri.EscapeDataString(RequestApprovalWithdrawReason ?? string.Empty);

            // The reason is escaped as a single URL path segment. With no reason the path
            // ends in "/" after the flag, e.g. absenteeId 42, flag true:
            // ".../remove_confirmation_by_leaveId/42/True/".
            var param = new RestRequestParameter($"{TestConstants.WebApiURL}/api/v1/leaves/remove_confirmation_by_leaveId/{absenteeId}/{hasApprovalProcessAbsenceRequest}/{RequestApproval_WithdrawReason_Updated}", HttpMethod.Post, null, null, "message", authenticationHeaderParams);
            // The call's result type is `StatusCodeResult`, and only the status and success flag
            // of the result are read afterwards.
            var result = await client.CallRestServiceAsync<StatusCodeResult>(param);

            if (result.HasSucceeded && result.ResponseHttpStatus == HttpStatusCode.OK)
            {
                AddSuccessNotification(_localizer.Get("OperationSuccessful"));
                // The parameter is `selectedTabIndex`, but the route value is named `tabIndex`,
                // the name the List action is redirected with everywhere in this controller.
                return RedirectToAction("List", "Leave", new { tabIndex = selectedTabIndex });
            }

            AddErrorNotification(_localizer.Get("ErrorDuringOperation") + result.Error?.Message);
            return RedirectToAction("List", "Leave", new { tabIndex = selectedTabIndex });

        }

        /// <summary>
        /// JSON counterpart of the POST `CancelApproval`. It builds the same remove_confirmation
        /// URL, with the null reason turned into an empty escaped segment, and returns the outcome
        /// to the page script instead of redirecting.
        /// </summary>
        [HttpPost]
        public async Task<JsonResult> CancelApprovalAjax(int absenteeId, bool hasApprovalProcessAbsenceRequest, int selectedTabIndex = 0, string RequestApprovalWithdrawReason = null)
        {
            var kendoConnector = new WebApiTestUtils();
            var authenticationHeaderParams = kendoConnector.GetAuthenticationHeaderParams(HttpContext.Session);

            string RequestApproval_WithdrawReason_Updated = Uri.EscapeDataString(RequestApprovalWithdrawReason ?? string.Empty);

            var param = new RestRequestParameter($"{TestConstants.WebApiURL}/api/v1/leaves/remove_confirmation_by_leaveId/{absenteeId}/{hasApprovalProcessAbsenceRequest}/{RequestApproval_WithdrawReason_Updated}", HttpMethod.Post, null, null, "message", authenticationHeaderParams);
            var result = await client.CallRestServiceAsync<StatusCodeResult>(param);

            AjaxResponseModel ajaxResponse = new AjaxResponseModel();

            if (result.HasSucceeded && result.ResponseHttpStatus == HttpStatusCode.OK)
            {
                ajaxResponse.IsSuccessful = true;
                ajaxResponse.Message = _localizer.Get("OperationSuccessful");
                return Json(ajaxResponse);
            }
            ajaxResponse.IsSuccessful = false;
            ajaxResponse.Message = _localizer.Get("ErrorDuringOperation") + result.Error?.Message;
            return Json(ajaxResponse);
        }

        /// <summary>
        /// Removes a cancellation from the given leave via remove_cancellation_by_leaveId. The
        /// outcome is reported as JSON.
        /// </summary>
        [HttpPost]
        public async Task<JsonResult> RemoveCancellationWithId(int absenteeId, int selectedTabIndex = 0)
        {
            var kendoConnector = new WebApiTestUtils();
            var authenticationHeaderParams = kendoConnector.GetAuthenticationHeaderParams(HttpContext.Session);

            var param = new RestRequestParameter($"{TestConstants.WebApiURL}/api/v1/leaves/remove_cancellation_by_leaveId/{absenteeId}", HttpMethod.Post, null, null, "message", authenticationHeaderParams);
            var result = await client.CallRestServiceAsync<StatusCodeResult>(param);

            AjaxResponseModel ajaxResponse = new AjaxResponseModel();

            if (result.HasSucceeded && result.ResponseHttpStatus == HttpStatusCode.OK)
            {
                ajaxResponse.IsSuccessful = true;
                ajaxResponse.Message = _localizer.Get("OperationSuccessful");
                return Json(ajaxResponse);
            }
            ajaxResponse.IsSuccessful = false;
            ajaxResponse.Message = _localizer.Get("ErrorDuringOperation") + result.Error?.Message;
            return Json(ajaxResponse);
        }

        /// <summary>
        /// Removes a cancellation confirmation from the given leave. Only the endpoint differs from
        /// `RemoveCancellationWithId`.
        /// </summary>
        [HttpPost]
        public async Task<JsonResult> RemoveCancellationConfirmationWithId(int absenteeId, int selectedTabIndex = 0)
        {

            var kendoConnector = new WebApiTestUtils();
            var authenticationHeaderParams = kendoConnector.GetAuthenticationHeaderParams(HttpContext.Session);

            var param = new RestRequestParameter($"{TestConstants.WebApiURL}/api/v1/leaves/remove_cancellation_confirmation_by_leaveId/{absenteeId}", HttpMethod.Post, null, null, "message", authenticationHeaderParams);
            var result = await client.CallRestServiceAsync<StatusCodeResult>(param);

            AjaxResponseModel ajaxResponse = new AjaxResponseModel();

            if (result.HasSucceeded && result.ResponseHttpStatus == HttpStatusCode.OK)
            {
                ajaxResponse.IsSuccessful = true;
                ajaxResponse.Message = _localizer.Get("OperationSuccessful");
                return Json(ajaxResponse);
            }
            ajaxResponse.IsSuccessful = false;
            ajaxResponse.Message = _localizer.Get("ErrorDuringOperation") + result.Error?.Message;
            return Json(ajaxResponse);
        }

        /// <summary>
        /// Removes a rejection from the given leave via remove_rejection_by_leaveId. The JSON reply
        /// carries the success flag and message.
        /// </summary>
        [HttpPost]
        public async Task<JsonResult> RemoveRejectionWithId(int absenteeId, int selectedTabIndex = 0)
        {

            var kendoConnector = new WebApiTestUtils();
            var authenticationHeaderParams = kendoConnector.GetAuthenticationHeaderParams(HttpContext.Session);

            var param = new RestRequestParameter($"{TestConstants.WebApiURL}/api/v1/leaves/remove_rejection_by_leaveId/{absenteeId}", HttpMethod.Post, null, null, "message", authenticationHeaderParams);
            var result = await client.CallRestServiceAsync<StatusCodeResult>(param);

            AjaxResponseModel ajaxResponse = new AjaxResponseModel();

            if (result.HasSucceeded && result.ResponseHttpStatus == HttpStatusCode.OK)
            {
                ajaxResponse.IsSuccessful = true;
                ajaxResponse.Message = _localizer.Get("OperationSuccessful");
                return Json(ajaxResponse);
            }
            ajaxResponse.IsSuccessful = false;
            ajaxResponse.Message = _localizer.Get("ErrorDuringOperation") + result.Error?.Message;
            return Json(ajaxResponse);
        }

        /// <summary>
        /// Converts a leave request into an absence plan. The outcome is recorded only as a
        /// notification; the JSON body is an empty string in both cases.
        /// </summary>
        [HttpPost]
        public async Task<IActionResult> ChangeAbsenteeRequestToAbsenteePlan(int leaveId)
        {
            var kendoConnector = new WebApiTestUtils();
            var authenticationHeaderParams = kendoConnector.GetAuthenticationHeaderParams(HttpContext.Session);

            var param = new RestRequestParameter($"{TestConstants.WebApiURL}/api/v1/leaves/change_absentee_request_to_absentee_plan/{leaveId}", HttpMethod.Post, null, null, "message", authenticationHeaderParams);
            var result = await client.CallRestServiceAsync<StatusCodeResult>(param);

            if (result.HasSucceeded && result.ResponseHttpStatus == HttpStatusCode.OK)
            {
                AddSuccessNotification(_localizer.Get("OperationSuccessful"));
            }
            else
            {
                // This prefix uses the "OperationFailed" resource key, not the
                // "ErrorDuringOperation" key used by the actions above.
                AddErrorNotification(_localizer.Get("OperationFailed") + result.Error?.Message);
            }

            return Json(string.Empty);
        }

        /// <summary>
        /// Renders the delete confirmation view with the bare plan id as its model.
        /// </summary>
        public IActionResult DeletePlan(int id)
        {
            return View(id);
        }

        /// <summary>
        /// Deletes an absence plan. This is the only action here that sends HTTP DELETE, aimed at
        /// the absentee_plans resource path rather than a named command.
        /// </summary>
        [HttpPost]
        public async Task<IActionResult> DeletePlanAsync(int absenteePlanId)
        {
            var kendoConnector = new WebApiTestUtils();
            var authenticationHeaderParams = kendoConnector.GetAuthenticationHeaderParams(HttpContext.Session);

            var param = new RestRequestParameter($"{TestConstants.WebApiURL}/api/v1/leaves/absentee_plans/{absenteePlanId}", HttpMethod.Delete, null, null, "message", authenticationHeaderParams);
            var result = await client.CallRestServiceAsync<StatusCodeResult>(param);

            if (result.HasSucceeded && result.ResponseHttpStatus == HttpStatusCode.OK)
            {
                AddSuccessNotification(_localizer.Get("OperationSuccessful"));
                // No `tabIndex` route value is passed here, unlike the other redirecting actions.
                return RedirectToAction("List", "Leave");

            }
            else
            {
                AddErrorNotification(_localizer.Get("OperationFailed") + result.Error?.Message);
                return RedirectToAction("List", "Leave");
            }
        }
    }
}
