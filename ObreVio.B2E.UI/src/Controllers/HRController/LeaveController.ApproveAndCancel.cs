/*
 * Sends leave request state changes from the web UI to a REST API: cancelling, confirming use,
 * approving, rejecting, withdrawing approval, removing cancellations or rejections, and turning a
 * request into a plan. Every posting action follows the same sequence. It reads authentication
 * header values from the session, builds a POST URL from the API base address, an endpoint path
 * and the ids, awaits client.CallRestServiceAsync, and counts only a succeeded call with HTTP 200
 * as success. Redirecting actions add a notification and return to the Leave List on the given
 * tab. Ajax variants return an AjaxResponseModel as JSON, and the plan conversion adds a
 * notification but returns an empty JSON string. Three GET actions only render views for an id and
 * make no API call.
 */
using ObreVio.Services.Client;
using Kendo.Mvc.UI;
using Kendo.Mvc.Extensions;
using ObreVio.Lib.Extensions;
using ObreVio.Lib;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using ObreVio.B2E.UI.Models;
using ObreVio.Objects.Domain;
using ObreVio.Objects.Domain.Absentee;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Localization;
using Microsoft.AspNetCore.Mvc;
using ObreVio.Objects.Attributes;
using Microsoft.AspNetCore.Authorization;
using System.Net;
using System.Net.Http;
using ObreVio.Objects.Enums;

namespace ObreVio.B2E.UI.Controllers.HRController
{
    /// <summary>
    /// Leave request actions
    /// </summary>
    public partial class LeaveController : LHrController
    {
        /// <summary>
        /// Cancel leave a specific employee's
        /// </summary>
        /// <param name="absenteeId">absentee id to cancel</param>
        /// <param name="tabIndex">tab index to selected tab index</param>
        /// <returns>Cancels Leave</returns>
        [HttpPost]
        public async Task<IActionResult> CancelAbsenceAsync(int absenteeId, int tabIndex = 0, bool usedApproved = false)
        {
            // Header values are taken from the current session on each call rather than kept on
            // the controller, so every action reflects the session of the request that invoked it.
            WebApiTestUtils utils = new WebApiTestUtils();
            Dictionary<string, List<string>> authenticationParams = utils.GetAuthenticationHeaderParams(HttpContext.Session);
            // The URL is built by concatenation. With absenteeId 42 and usedApproved false it ends
            // in .../cancel_absentee_request_by_leaveId/42/False, because bool.ToString yields
            // True or False.
            RestRequestParameter reqParams = new RestRequestParameter(TestConstants.WebApiURL + "/api/v1/leaves/cancel_absentee_request_by_leaveId/" + absenteeId + "/" + usedApproved, HttpMethod.Post, null, null, "message", authenticationParams);
            // StatusCodeResult is only the declared response type. The branch below reads
            // HasSucceeded, ResponseHttpStatus and Error from the returned wrapper, not any
            // deserialized content.
            var succ = await client.CallRestServiceAsync<StatusCodeResult>(reqParams);
            
            // Both checks must hold. A call that succeeded with any status other than 200, such as
            // 204, goes to the error branch.
            if (succ.HasSucceeded && succ.ResponseHttpStatus == HttpStatusCode.OK)
            {
                AddSuccessNotification(_localizer.Get("OperationSuccessful"));
            }
            else
            {
                // The cast to String makes + a string concatenation. When Error is null the ?.
                // yields null, so the message is just the localized text.
                AddErrorNotification(((String)_localizer.Get("ErrorDuringOperation")) + succ.Error?.Message);
                
            }

            // Both outcomes redirect to the Leave List and pass tabIndex as selectedTabIndex, so
            // the list reopens on the tab the user came from.
            return RedirectToAction("List", "Leave", new { selectedTabIndex = tabIndex });
        }

        /// <summary>
        /// Cancel leave a specific employee's as ajax
        /// </summary>
        /// <param name="absenteeId">absentee id to cancel</param>
        /// <param name="tabIndex">tab index to selected tab index</param>
        /// <returns>Cancels Leave</returns>
        [HttpPost]
        public async Task<JsonResult> CancelAbsenceAjaxAsync(int absenteeId, int tabIndex = 0, bool usedApproved = false)
        {
            WebApiTestUtils utils = new WebApiTestUtils();
            Dictionary<string, List<string>> authenticationParams = utils.GetAuthenticationHeaderParams(HttpContext.Session);
            // This uses the same endpoint and URL shape as CancelAbsenceAsync. Only the way the
            // outcome is reported differs.
            RestRequestParameter reqParams = new RestRequestParameter(TestConstants.WebApiURL + "/api/v1/leaves/cancel_absentee_request_by_leaveId/" + absenteeId + "/" + usedApproved, HttpMethod.Post, null, null, "message", authenticationParams);
            var succ = await client.CallRestServiceAsync<StatusCodeResult>(reqParams);
            // The response object is filled in either branch and returned as JSON. The calling
            // script reads IsSuccessful and Message instead of following a redirect.
            AjaxResponseModel resp = new AjaxResponseModel();
            if (succ.HasSucceeded && succ.ResponseHttpStatus == HttpStatusCode.OK)
            {
                resp.IsSuccessful = true;
                resp.Message = _localizer.Get("OperationSuccessful");
                return Json(resp);
            }
            else
            {
                resp.IsSuccessful = false;
                // A failed call gives IsSuccessful false and a message made of the localized error
                // text followed by the API error message, if any.
                resp.Message = (String)_localizer.Get("ErrorDuringOperation") + succ.Error?.Message;
                return Json(resp);

            }

        }

        /// <summary>
        /// Approve absentee request as used
        /// </summary>
        /// <param name="absenteeId">absentee id</param>
        /// <param name="tabIndex">selected tab index</param>
        /// <returns>returns approve absentee as used request page</returns>
        public IActionResult ApproveUsed(int absenteeId, int tabIndex = 0)
        {
            // This view reads the tab under the key tabIndex, while the CancelApproval view gets
            // it under selectedTabIndex, so the two keys are not interchangeable.
            ViewBag.tabIndex = tabIndex;
            // Only LeaveId is set on the DTO, so the view receives no other leave data from this
            // action.
            return View(new LeaveDTO() { LeaveId = absenteeId });
        }

        /// <summary>
        /// Approve absentee as used action
        /// </summary>
        /// <param name="absenteeId">absentee id</param>
        /// <param name="tabIndex">selected tab index</param>
        /// <returns>approve absentee as used action</returns>
        [HttpPost]
        public async Task<IActionResult> ApproveUsedAsync(int absenteeId, int tabIndex = 0)
        {
            WebApiTestUtils utils = new WebApiTestUtils();
            Dictionary<string, List<string>> authenticationParams = utils.GetAuthenticationHeaderParams(HttpContext.Session);
            // Confirming use needs only the id, so the path ends in absenteeId, for example
            // .../set_realisation_confirmation/42.
            RestRequestParameter reqParams = new RestRequestParameter(TestConstants.WebApiURL + "/api/v1/leaves/set_realisation_confirmation/" + absenteeId, HttpMethod.Post, null, null, "message", authenticationParams);
            var succ = await client.CallRestServiceAsync<StatusCodeResult>(reqParams);

            if (succ.HasSucceeded && succ.ResponseHttpStatus == HttpStatusCode.OK)
            {
                AddSuccessNotification(_localizer.Get("OperationSuccessful"));
            }
            else
            {
                AddErrorNotification(((String)_localizer.Get("ErrorDuringOperation")) + succ.Error?.Message);

            }
            return RedirectToAction("List", "Leave", new { selectedTabIndex = tabIndex });
        }


        /// <summary>
        /// Approve absentee as used action
        /// </summary>
        /// <param name="absenteeId">absentee id</param>
        /// <param name="tabIndex">selected tab index</param>
        /// <returns>approve absentee as used action as ajax</returns>
        [HttpPost]
        public async Task<JsonResult> ApproveUsedAjaxAsync(int absenteeId, int tabIndex = 0)
        {
            WebApiTestUtils utils = new WebApiTestUtils();
            Dictionary<string, List<string>> authenticationParams = utils.GetAuthenticationHeaderParams(HttpContext.Session);
            // This posts to the same endpoint as ApproveUsedAsync but reports the result as JSON
            // rather than by notification and redirect.
            RestRequestParameter reqParams = new RestRequestParameter(TestConstants.WebApiURL + "/api/v1/leaves/set_realisation_confirmation/" + absenteeId, HttpMethod.Post, null, null, "message", authenticationParams);
            var succ = await client.CallRestServiceAsync<StatusCodeResult>(reqParams);
            AjaxResponseModel resp = new AjaxResponseModel();
            if (succ.HasSucceeded && succ.ResponseHttpStatus == HttpStatusCode.OK)
            {
                resp.IsSuccessful = true;
                resp.Message = _localizer.Get("OperationSuccessful");
                return Json(resp);
            }
            else
            {
                resp.IsSuccessful = false;
                resp.Message = (String)_localizer.Get("ErrorDuringOperation") + succ.Error?.Message;
                return Json(resp);

            }
        }

        /// <summary>
        /// Approve absentee request as supervisor action
        /// </summary>
        /// <param name="absenteeId">absentee id</param>
        /// <param name="tabIndex">selected tab index</param>
        /// <returns>approve absentee request</returns>
        [HttpPost]
        public async Task<JsonResult> ApproveRequestAsync(int absenteeId, int tabIndex = 0)
        {
            WebApiTestUtils utils = new WebApiTestUtils();
            Dictionary<string, List<string>> authenticationParams = utils.GetAuthenticationHeaderParams(HttpContext.Session);
            // Supervisor approval has only this Ajax form here, so its outcome reaches the page
            // only through the returned JSON.
            RestRequestParameter reqParams = new RestRequestParameter(TestConstants.WebApiURL + "/api/v1/leaves/accept_as_supervisor/" + absenteeId, HttpMethod.Post, null, null, "message", authenticationParams);
            var succ = await client.CallRestServiceAsync<StatusCodeResult>(reqParams);
            AjaxResponseModel resp = new AjaxResponseModel();
            if (succ.HasSucceeded && succ.ResponseHttpStatus == HttpStatusCode.OK)
            {
                resp.IsSuccessful = true;
                resp.Message = _localizer.Get("OperationSuccessful");
                return Json(resp);
            }
            else
            {
                resp.IsSuccessful = false;
                resp.Message = (String)_localizer.Get("ErrorDuringOperation") + succ.Error?.Message;
                return Json(resp);

            }
        }
        /// <summary>
        /// Confirm absentee cancellation action
        /// </summary>
        /// <param name="absenteeId">absentee id</param>
        /// <param name="tabIndex">selected tab index</param>
        /// <returns>confirm absentee cancellation</returns>
        [HttpPost]
        public async Task<JsonResult> ApproveCancellationAsync(int absenteeId, int tabIndex = 0)
        {
            WebApiTestUtils utils = new WebApiTestUtils();
            Dictionary<string, List<string>> authenticationParams = utils.GetAuthenticationHeaderParams(HttpContext.Session);
            // This confirms a pending cancellation through the cancellation_confirmation endpoint.
            // Only absenteeId goes into the path.
            RestRequestParameter reqParams = new RestRequestParameter(TestConstants.WebApiURL + "/api/v1/leaves/cancellation_confirmation/" + absenteeId, HttpMethod.Post, null, null, "message", authenticationParams);
            var succ = await client.CallRestServiceAsync<StatusCodeResult>(reqParams);
            AjaxResponseModel resp = new AjaxResponseModel();
            if (succ.HasSucceeded && succ.ResponseHttpStatus == HttpStatusCode.OK)
            {
                resp.IsSuccessful = true;
                resp.Message = _localizer.Get("OperationSuccessful");
                return Json(resp);
            }
            else
            {
                resp.IsSuccessful = false;
                resp.Message = (String)_localizer.Get("ErrorDuringOperation") + succ.Error?.Message;
                return Json(resp);

            }
        }


        /// <summary>
        /// Reject absentee request as supervisor action
        /// </summary>
        /// <param name="absenteeId">absentee id</param>
        /// <param name="tabIndex">selected tab index</param>
        /// <returns>reject absentee request</returns>
        [HttpPost]
        public async Task<JsonResult> RejectRequestAsync(int absenteeId, int tabIndex = 0)
        {
            WebApiTestUtils utils = new WebApiTestUtils();
            Dictionary<string, List<string>> authenticationParams = utils.GetAuthenticationHeaderParams(HttpContext.Session);
            // Rejection goes through its own endpoint. Success or failure is judged by the same
            // succeeded-and-200 rule as approval.
            RestRequestParameter reqParams = new RestRequestParameter(TestConstants.WebApiURL + "/api/v1/leaves/reject_request_as_supervisor/" + absenteeId, HttpMethod.Post, null, null, "message", authenticationParams);
            var succ = await client.CallRestServiceAsync<StatusCodeResult>(reqParams);
            AjaxResponseModel resp = new AjaxResponseModel();
            if (succ.HasSucceeded && succ.ResponseHttpStatus == HttpStatusCode.OK)
            {
                resp.IsSuccessful = true;
                resp.Message = _localizer.Get("OperationSuccessful");
                return Json(resp);
            }
            else
            {
                resp.IsSuccessful = false;
                resp.Message = (String)_localizer.Get("ErrorDuringOperation") + succ.Error?.Message;
                return Json(resp);

            }
        }


        /// <summary>
        /// Cancel cancelled absentee request page
        /// </summary>
        /// <param name="leaveId">leave id</param>
        /// <param name="selectedTabIndex">selected tab index</param>
        public IActionResult CancelApproval(int leaveId, int selectedTabIndex = 0)
        {
            // This GET overload renders the withdrawal form. The POST overload with the same name
            // is selected by its HttpPost attribute, not by its parameter list.
            ViewBag.selectedTabIndex = selectedTabIndex;
            return View(new LeaveDTO() { LeaveId = leaveId });
        }

        /// <summary>
        /// Cancel cancelled absentee request action
        /// </summary>
        /// <param name="absenteeId">absentee id</param>
        /// <param name="hasApprovalProcessAbsenceRequest">boolean flag which shows absentee has approval process in teltevex</param>
        /// <param name="selectedTabIndex">selected tab index</param>
        /// <param name="RequestApprovalWithdrawReason">withdraw absentee reason</param>
        [HttpPost]
        public async Task<IActionResult> CancelApproval(int absenteeId, bool hasApprovalProcessAbsenceRequest, int selectedTabIndex = 0, string RequestApprovalWithdrawReason = null)
        {          
            WebApiTestUtils utils = new WebApiTestUtils();
            Dictionary<string, List<string>> authenticationParams = utils.GetAuthenticationHeaderParams(HttpContext.Session);
            // The optional reason is escaped and appended as the last URL path segment. A null reason
            // becomes an empty segment, which leaves the URL ending in a slash.
            RestRequestParameter reqParams = new RestRequestParameter(TestConstants.WebApiURL + "/api/v1/leaves/remove_confirmation_by_leaveId/" + absenteeId + "/" + hasApprovalProcessAbsenceRequest + "/" + Uri.EscapeDataString(RequestApprovalWithdrawReason ?? string.Empty), HttpMethod.Post, null, null, "message", authenticationParams);
            // With absenteeId 42, the flag set to true and the reason "not needed", the request
            // above posts to .../remove_confirmation_by_leaveId/42/True/not%20needed, because
            // EscapeDataString encodes the space as %20.
            var succ = await client.CallRestServiceAsync<StatusCodeResult>(reqParams);
            if (succ.HasSucceeded && succ.ResponseHttpStatus == HttpStatusCode.OK)
            {
                // Unlike most actions here, this one redirects inside each branch. The two
                // redirects are identical, so only the notification depends on the outcome.
                AddSuccessNotification((String)_localizer.Get("OperationSuccessful"));
                // The route value keeps the name selectedTabIndex, which the List action reads.
                return RedirectToAction("List", "Leave", new { selectedTabIndex });
            }
            else
            {
                AddErrorNotification(((String)_localizer.Get("ErrorDuringOperation")) + succ.Error?.Message);
                return RedirectToAction("List", "Leave", new { selectedTabIndex });
            }
        }
        /// <summary>
        /// This is the Ajax form of the withdrawal. It builds the same URL and applies the same
        /// success rule as the POST CancelApproval, but returns the outcome as an AjaxResponseModel
        /// in JSON.
        /// </summary>
        [HttpPost]
        public async Task<JsonResult> CancelApprovalAjax(int absenteeId, bool hasApprovalProcessAbsenceRequest, int selectedTabIndex = 0, string RequestApprovalWithdrawReason = null)
        {
            WebApiTestUtils utils = new WebApiTestUtils();
            Dictionary<string, List<string>> authenticationParams = utils.GetAuthenticationHeaderParams(HttpContext.Session);
            // Same URL as the non-ajax CancelApproval: the flag is written with bool.ToString, so
            // the segment is "True" or "False". The reason is escaped before it is placed in
            // the path.
            RestRequestParameter reqParams = new RestRequestParameter(TestConstants.WebApiURL + "/api/v1/leaves/remove_confirmation_by_leaveId/" + absenteeId + "/" + hasApprovalProcessAbsenceRequest + "/" + Uri.EscapeDataString(RequestApprovalWithdrawReason ?? string.Empty), HttpMethod.Post, null, null, "message", authenticationParams);
            var succ = await client.CallRestServiceAsync<StatusCodeResult>(reqParams);
            AjaxResponseModel resp = new AjaxResponseModel();
            if (succ.HasSucceeded && succ.ResponseHttpStatus == HttpStatusCode.OK)
            {
                resp.IsSuccessful = true;
                resp.Message = _localizer.Get("OperationSuccessful");
                return Json(resp);
            }
            else
            {
                resp.IsSuccessful = false;
                resp.Message = (String)_localizer.Get("ErrorDuringOperation") + succ.Error?.Message;
                return Json(resp);

            }
        }

        /// <summary>
        /// Remove absentee cancellation by leaveId
        /// </summary>
        /// <param name="absenteeId">absentee id</param>
        /// <param name="selectedTabIndex">selected tab index</param>
        [HttpPost]
        public async Task<JsonResult> RemoveCancellationWithId(int absenteeId, int selectedTabIndex = 0)
        {
            WebApiTestUtils utils = new WebApiTestUtils();
            Dictionary<string, List<string>> authenticationParams = utils.GetAuthenticationHeaderParams(HttpContext.Session);
            // This removes a cancellation for the given id. Only absenteeId is placed in the path.
            RestRequestParameter reqParams = new RestRequestParameter(TestConstants.WebApiURL + "/api/v1/leaves/remove_cancellation_by_leaveId/" + absenteeId, HttpMethod.Post, null, null, "message", authenticationParams);
            var succ = await client.CallRestServiceAsync<StatusCodeResult>(reqParams);
            AjaxResponseModel resp = new AjaxResponseModel();
            if (succ.HasSucceeded && succ.ResponseHttpStatus == HttpStatusCode.OK)
            {
                resp.IsSuccessful = true;
                resp.Message = _localizer.Get("OperationSuccessful");
                return Json(resp);
            }
            else
            {
                resp.IsSuccessful = false;
                resp.Message = (String)_localizer.Get("ErrorDuringOperation") + succ.Error?.Message;
                return Json(resp);

            }
        }

        /// <summary>
        /// Remove absentee cancellation confirmation by leaveId
        /// </summary>
        /// <param name="absenteeId">absentee id</param>
        /// <param name="selectedTabIndex">selected tab index</param>
        [HttpPost]
        public async Task<JsonResult> RemoveCancellationConfirmationWithId(int absenteeId, int selectedTabIndex = 0)
        {
            WebApiTestUtils utils = new WebApiTestUtils();
            Dictionary<string, List<string>> authenticationParams = utils.GetAuthenticationHeaderParams(HttpContext.Session);
            // This endpoint is separate from the remove_cancellation_by_leaveId endpoint used by
            // RemoveCancellationWithId, so the two actions are not substitutes for each other.
            RestRequestParameter reqParams = new RestRequestParameter(TestConstants.WebApiURL + "/api/v1/leaves/remove_cancellation_confirmation_by_leaveId/" + absenteeId, HttpMethod.Post, null, null, "message", authenticationParams);
            var succ = await client.CallRestServiceAsync<StatusCodeResult>(reqParams);
            AjaxResponseModel resp = new AjaxResponseModel();
            if (succ.HasSucceeded && succ.ResponseHttpStatus == HttpStatusCode.OK)
            {
                resp.IsSuccessful = true;
                resp.Message = _localizer.Get("OperationSuccessful");
                return Json(resp);
            }
            else
            {
                resp.IsSuccessful = false;
                resp.Message = (String)_localizer.Get("ErrorDuringOperation") + succ.Error?.Message;
                return Json(resp);

            }
        }


        /// <summary>
        /// Remove absentee rejection by leaveId
        /// </summary>
        /// <param name="absenteeId">absentee id</param>
        /// <param name="selectedTabIndex">selected tab index</param>
        [HttpPost]
        public async Task<JsonResult> RemoveRejectionWithId(int absenteeId, int selectedTabIndex = 0)
        {
            WebApiTestUtils utils = new WebApiTestUtils();
            Dictionary<string, List<string>> authenticationParams = utils.GetAuthenticationHeaderParams(HttpContext.Session);
            // This removes a rejection through remove_rejection_by_leaveId. Result handling
            // matches the other Ajax actions.
            RestRequestParameter reqParams = new RestRequestParameter(TestConstants.WebApiURL + "/api/v1/leaves/remove_rejection_by_leaveId/" + absenteeId, HttpMethod.Post, null, null, "message", authenticationParams);
            var succ = await client.CallRestServiceAsync<StatusCodeResult>(reqParams);
            AjaxResponseModel resp = new AjaxResponseModel();
            if (succ.HasSucceeded && succ.ResponseHttpStatus == HttpStatusCode.OK)
            {
                resp.IsSuccessful = true;
                resp.Message = _localizer.Get("OperationSuccessful");
                return Json(resp);
            }
            else
            {
                resp.IsSuccessful = false;
                resp.Message = (String)_localizer.Get("ErrorDuringOperation") + succ.Error?.Message;
                return Json(resp);

            }
        }

        /// <summary>
        /// Convert absentee request to absentee plan
        /// </summary>
        /// <param name="leaveId">leave id</param>
        [HttpPost]
        public async Task<IActionResult> ChangeAbsenteeRequestToAbsenteePlan(int leaveId)
        {
            WebApiTestUtils utils = new WebApiTestUtils();
            Dictionary<string, List<string>> authenticationParams = utils.GetAuthenticationHeaderParams(HttpContext.Session);
            // The id parameter here is named leaveId, so the posted form or query field must use
            // that name to bind. A missing value binds as 0 and is sent as
            // .../change_absentee_request_to_absentee_plan/0.
            RestRequestParameter reqParams = new RestRequestParameter(TestConstants.WebApiURL + "/api/v1/leaves/change_absentee_request_to_absentee_plan/" + leaveId, HttpMethod.Post, null, null, "message", authenticationParams);
            var succ = await client.CallRestServiceAsync<StatusCodeResult>(reqParams);

            if (succ.HasSucceeded && succ.ResponseHttpStatus == HttpStatusCode.OK)
            {
                AddSuccessNotification(_localizer.Get("OperationSuccessful"));
            }
            else
            {
                // Failure uses the OperationFailed text instead of ErrorDuringOperation, followed
                // by any API error message.
                AddErrorNotification(((String)_localizer.Get("OperationFailed")) + succ.Error?.Message);

            }
            // The same empty JSON string is returned on success and failure. The caller cannot
            // learn the outcome from this result, only from the notification added above.
            return Json(string.Empty);
        }

        /// <summary>
        /// Delete absentee plan
        /// </summary>
        public IActionResult DeletePlan(int id)
        {
            // The int is boxed into the object-model overload of View, so the id becomes the model
            // and is not read as a view name. No API call is made here.
            return View(id);
        }
    }
}
