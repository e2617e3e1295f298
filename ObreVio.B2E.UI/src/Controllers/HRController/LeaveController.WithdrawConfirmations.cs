/*
 * Withdraws earlier confirmations, cancellations and rejections of leaves, turns a leave request
 * into a plan, and deletes plans, each with one call to the Web API that carries the session
 * authentication headers. The actions opened from pages report through AddSuccessNotification or
 * AddErrorNotification and redirect to List. The actions called from script return an
 * AjaxResponseModel or an empty JSON string. Every action counts a call as successful only when
 * HasSucceeded is true and the status is exactly 200.
 */
using ObreVio.Services.Client;
using System.Threading.Tasks;
using ObreVio.Objects;
using ObreVio.Objects.Attributes;
using ObreVio.B2E.UI.Models;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using System;
using System.Collections.Generic;
using System.Net.Http;
using JsonSubTypes;
using Microsoft.AspNetCore.Http.Extensions;
using Microsoft.Extensions.Options;
using Newtonsoft.Json;

namespace ObreVio.B2E.UI.Controllers.HRController
{
    public partial class LeaveController : LHrController
    {
        /// <summary>
        /// Removes a leave's confirmation, then redirects to List with selectedTabIndex passed as a
        /// route value, so the list reopens on the same tab. The bool becomes "True" or "False" in
        /// the path through its ToString.
        /// </summary>
        public async Task<IActionResult> DeleteConfirmation(int absenteeId, bool hasApprovalProcessAbsenceRequest, string RequestApprovalWithdrawReason, int selectedTabIndex)
        {
            var testUtils = new WebApiTestUtils();
            var headerDictValue = testUtils.GetAuthenticationHeaderParams(HttpContext.Session);

            // A null reason is replaced with an empty one because Uri.EscapeDataString throws
            // ArgumentNullException on null. An empty reason leaves the URL ending in a slash.
            RequestApprovalWithdrawReason = RequestApprovalWithdrawReason ?? string.Empty;

            // The reason is escaped so that it stays a single path segment; for example, "ill /
            // away" becomes "ill%20%2F%20away".
            RestRequestParameter requestParameter = new RestRequestParameter(TestConstants.WebApiURL + "/api/v1/leaves/remove_confirmation_by_leaveId/" + absenteeId + "/" + hasApprovalProcessAbsenceRequest + "/" + Uri.EscapeDataString(RequestApprovalWithdrawReason),
                HttpMethod.Post, null, null, "message", headerDictValue);
            var response = await client.CallRestServiceAsync<StatusCodeResult>(requestParameter);
            
            if (response.HasSucceeded && response.ResponseHttpStatus == System.Net.HttpStatusCode.OK)
            {
                AddSuccessNotification(_localizer.Get("OperationSuccessful"));
                return RedirectToAction("List", "Leave", new { selectedTabIndex = selectedTabIndex });                 
            }
            else
            {
                AddErrorNotification(_localizer.Get("ErrorDuringOperation") + response.Error?.Message);
                return RedirectToAction("List", "Leave", new { selectedTabIndex = selectedTabIndex });
            }
        }


        /// <summary>
        /// Sends the same request as DeleteConfirmation but returns an AjaxResponseModel instead of
        /// redirecting, so the page handles the outcome in script.
        /// </summary>
        public async Task<JsonResult> ApprovalRequestWithdrawConfirmation(int absenteeId, bool hasApprovalProcessAbsenceRequest, string RequestApprovalWithdrawReason)
        {
            var testUtils = new WebApiTestUtils();
            var headerDictValue = testUtils.GetAuthenticationHeaderParams(HttpContext.Session);
            
            RequestApprovalWithdrawReason = RequestApprovalWithdrawReason ?? string.Empty;

            RestRequestParameter requestParameter = new RestRequestParameter(TestConstants.WebApiURL + "/api/v1/leaves/remove_confirmation_by_leaveId/" + absenteeId + "/" + hasApprovalProcessAbsenceRequest + "/" + Uri.EscapeDataString(RequestApprovalWithdrawReason),
                HttpMethod.Post, null, null, "message", headerDictValue);
            var response = await client.CallRestServiceAsync<StatusCodeResult>(requestParameter);

            AjaxResponseModel ajaxResponseModel = new AjaxResponseModel();
            if (response.HasSucceeded && response.ResponseHttpStatus == System.Net.HttpStatusCode.OK)
            {
                ajaxResponseModel.IsSuccessful = true;
                ajaxResponseModel.Message = _localizer.Get("OperationSuccessful");
                return Json(ajaxResponseModel);
            }
            else
            {
                ajaxResponseModel.IsSuccessful = false;
                ajaxResponseModel.Message = _localizer.Get("ErrorDuringOperation") + response.Error?.Message;
                return Json(ajaxResponseModel);
            }
        }

        /// <summary>
        /// Withdraws a cancellation request with a POST to remove_cancellation_by_leaveId, the same
        /// endpoint RemoveCancellationRequest uses, and returns the result as JSON.
        /// </summary>
        public async Task<JsonResult> CancellationRequestWithdrawConfirmation(int absenteeId)
        {
            var testUtils = new WebApiTestUtils();
            var headerDictValue = testUtils.GetAuthenticationHeaderParams(HttpContext.Session);

            RestRequestParameter requestParameter = new RestRequestParameter(TestConstants.WebApiURL + "/api/v1/leaves/remove_cancellation_by_leaveId/" + absenteeId,
                HttpMethod.Post, null, null, "message", headerDictValue);
            var response = await client.CallRestServiceAsync<StatusCodeResult>(requestParameter);

            AjaxResponseModel ajaxResponseModel = new AjaxResponseModel();
            if (response.HasSucceeded && response.ResponseHttpStatus == System.Net.HttpStatusCode.OK)
            {
                ajaxResponseModel.IsSuccessful = true;
                ajaxResponseModel.Message = _localizer.Get("OperationSuccessful");
                return Json(ajaxResponseModel);
            }
            else
            {
                ajaxResponseModel.IsSuccessful = false;
                ajaxResponseModel.Message = _localizer.Get("ErrorDuringOperation") + response.Error?.Message;
                return Json(ajaxResponseModel);
            }
        }

        /// <summary>
        /// Takes back an already confirmed cancellation with a POST to
        /// remove_cancellation_confirmation_by_leaveId.
        /// </summary>
        public async Task<JsonResult> CancellationRequestWithdrawConfirmationConfirmation(int absenteeId)
        {
            var testUtils = new WebApiTestUtils();
            var headerDictValue = testUtils.GetAuthenticationHeaderParams(HttpContext.Session);

            RestRequestParameter requestParameter = new RestRequestParameter(TestConstants.WebApiURL + "/api/v1/leaves/remove_cancellation_confirmation_by_leaveId/" + absenteeId,
                HttpMethod.Post, null, null, "message", headerDictValue);
            var response = await client.CallRestServiceAsync<StatusCodeResult>(requestParameter);

            AjaxResponseModel ajaxResponseModel = new AjaxResponseModel();
            if (response.HasSucceeded && response.ResponseHttpStatus == System.Net.HttpStatusCode.OK)
            {
                ajaxResponseModel.IsSuccessful = true;
                ajaxResponseModel.Message = _localizer.Get("OperationSuccessful");
                return Json(ajaxResponseModel);
            }
            else
            {
                ajaxResponseModel.IsSuccessful = false;
                ajaxResponseModel.Message = _localizer.Get("ErrorDuringOperation") + response.Error?.Message;
                return Json(ajaxResponseModel);
            }
        }

        /// <summary>
        /// Withdraws a rejection with a POST to remove_rejection_by_leaveId, which RemoveRejection
        /// also calls.
        /// </summary>
        public async Task<JsonResult> RejectionRequestWithdrawConfirmation(int absenteeId)
        {
            var testUtils = new WebApiTestUtils();
            var headerDictValue = testUtils.GetAuthenticationHeaderParams(HttpContext.Session);

            RestRequestParameter requestParameter = new RestRequestParameter(TestConstants.WebApiURL + "/api/v1/leaves/remove_rejection_by_leaveId/" + absenteeId,
                HttpMethod.Post, null, null, "message", headerDictValue);
            var response = await client.CallRestServiceAsync<StatusCodeResult>(requestParameter);

            AjaxResponseModel ajaxResponseModel = new AjaxResponseModel();
            if (response.HasSucceeded && response.ResponseHttpStatus == System.Net.HttpStatusCode.OK)
            {
                ajaxResponseModel.IsSuccessful = true;
                ajaxResponseModel.Message = _localizer.Get("OperationSuccessful");
                return Json(ajaxResponseModel);
            }
            else
            {
                ajaxResponseModel.IsSuccessful = false;
                ajaxResponseModel.Message = _localizer.Get("ErrorDuringOperation") + response.Error?.Message;
                return Json(ajaxResponseModel);
            }
        }

        /// <summary>
        /// Changes a leave request into a leave plan. The JSON body is always an empty string, so
        /// the outcome reaches the user only through the notification.
        /// </summary>
        public async Task<JsonResult> ExcuseConfirm(int leaveId)
        {
            var testUtils = new WebApiTestUtils();
            var headerDictValue = testUtils.GetAuthenticationHeaderParams(HttpContext.Session);

            RestRequestParameter requestParameter = new RestRequestParameter(TestConstants.WebApiURL + "/api/v1/leaves/change_absentee_request_to_absentee_plan/" + leaveId,
                HttpMethod.Post, null, null, "message", headerDictValue);
            var response = await client.CallRestServiceAsync<StatusCodeResult>(requestParameter);
            
            if (response.HasSucceeded && response.ResponseHttpStatus == System.Net.HttpStatusCode.OK)
            {
                AddSuccessNotification(_localizer.Get("OperationSuccessful"));
            }
            else
            {
                // This failure path uses the "OperationFailed" key, while the other actions use
                // "ErrorDuringOperation".
                AddErrorNotification(_localizer.Get("OperationFailed") + response.Error?.Message);
            }
            return Json(string.Empty);
        }


        /// <summary>
        /// Deletes a leave plan with an HTTP DELETE to absentee_plans/{id}, then redirects to List
        /// in both outcomes. Only the notification differs between success and failure.
        /// </summary>
        public async Task<IActionResult> DeleteAbsenteePlan(long absenteePlanId)
        {
            var testUtils = new WebApiTestUtils();
            var headerDictValue = testUtils.GetAuthenticationHeaderParams(HttpContext.Session);

            RestRequestParameter requestParameter = new RestRequestParameter(TestConstants.WebApiURL + "/api/v1/leaves/absentee_plans/" + absenteePlanId,
                HttpMethod.Delete, null, null, "message", headerDictValue);
            var response = await client.CallRestServiceAsync<StatusCodeResult>(requestParameter);
            
            if (response.HasSucceeded && response.ResponseHttpStatus == System.Net.HttpStatusCode.OK)
            {
                AddSuccessNotification(_localizer.Get("OperationSuccessful"));
                return RedirectToAction("List", "Leave");
            }
            else
            {
                AddErrorNotification(_localizer.Get("OperationFailed") + response.Error?.Message);
                return RedirectToAction("List", "Leave");
            }
        }
    }
}
