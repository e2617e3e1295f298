/*
 * Delete and update actions for leave records. Each one forwards the request to the web API with
 * the session's authentication headers and turns the reply into a notification or a JSON result. A
 * call counts as successful only when the client reports success and the status is exactly 200 OK.
 * Any other status, including another 2xx code, takes the error path. The redirecting actions
 * report through AddSuccessNotification or AddErrorNotification and return to Leave/List. The Ajax
 * actions return an AjaxResponseModel for the page script to read.
 */
using ObreVio.Lib;
using ObreVio.Services.Client;
using ObreVio.Lib.Constants;
using Kendo.Mvc.UI;
using Kendo.Mvc.Extensions;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using ObreVio.Objects.Domain.Absentee;
using ObreVio.B2E.UI.Models;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Http.Features;
using Microsoft.AspNetCore.Mvc;
using Newtonsoft.Json;
using Microsoft.AspNetCore.Authorization;
using System.Net;
using ObreVio.Objects.Attributes;
using System.Net.Http;
using ObreVio.Objects.Domain.Common;
using Microsoft.Extensions.Options;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.Localization;
using ObreVio.Objects.Domain.Employee;
using ObreVio.Objects.Enums;

namespace ObreVio.B2E.UI.Controllers.HRController
{
    public partial class LeaveController : LHrController
    {
        #region DELETE
        /// <summary>
        /// tabIndex is passed back as selectedTabIndex so the list reopens on the tab the user came
        /// from. Both branches redirect the same way and differ only in the notification.
        /// </summary>
        public async Task<IActionResult> Delete(int absenteeId, int tabIndex)
        {
            var statusParameters = client.GetAuthenticationHeaderParams(HttpContext.Session);
            var deleteResponse = await client.CallRestServiceAsync<StatusCodeResult>(new RestRequestParameter(TestConstants.WebApiURL + "/api/v1/leaves/" + absenteeId, HttpMethod.Delete, null, null, "message", statusParameters));
            if (deleteResponse.HasSucceeded && deleteResponse.ResponseHttpStatus == HttpStatusCode.OK)
            {
                AddSuccessNotification(_localizer.Get("OperationSuccessful"));
                return RedirectToAction("List", "Leave", new { selectedTabIndex = tabIndex });
            }
            else
            {
                // The API's error message is appended to the localized text; when Error is null,
                // only the localized text is shown.
                AddErrorNotification(_localizer.Get("ErrorDuringOperation") + deleteResponse.Error?.Message);
                return RedirectToAction("List", "Leave", new { selectedTabIndex = tabIndex });
            }
        }

        /// <summary>
        /// No tab index is passed, so the list opens on its default tab after a plan is deleted.
        /// </summary>
        public async Task<IActionResult> DeleteAbsenteePlan(int absenteePlanId)
        {
            var statusParameters = client.GetAuthenticationHeaderParams(HttpContext.Session);
            var deleteResponse = await client.CallRestServiceAsync<StatusCodeResult>(new RestRequestParameter(TestConstants.WebApiURL + "/api/v1/leaves/absentee_plans/" + absenteePlanId, HttpMethod.Delete, null, null, "message", statusParameters));
            if (deleteResponse.HasSucceeded && deleteResponse.ResponseHttpStatus == HttpStatusCode.OK)
            {
                AddSuccessNotification(_localizer.Get("OperationSuccessful"));
                return RedirectToAction("List", "Leave");
            }
            else
            {
                // Unlike Delete, this path uses the "OperationFailed" resource as the prefix for
                // the error text.
                AddErrorNotification(_localizer.Get("OperationFailed") + deleteResponse.Error?.Message);
                return RedirectToAction("List", "Leave");
            }
        }
        #endregion

        #region UPDATE
        public async Task<JsonResult> UpdateLeave(LeaveDTO dto)
        {
            AjaxResponseModel ajaxResponseModel = new AjaxResponseModel();
            // AbsenceTypeIdTemp overwrites AbsenceTypeId before serialisation, so the API always
            // receives the Temp value.
            dto.AbsenceTypeId = dto.AbsenceTypeIdTemp;
            var statusParameters = client.GetAuthenticationHeaderParams(HttpContext.Session);
            // The DTO is serialised on a thread-pool thread, and the JSON text becomes the UTF-8
            // body of the PUT request.
            string json = await Task.Run(() => JsonConvert.SerializeObject(dto));
            var content = new StringContent(json, System.Text.Encoding.UTF8, "application/json");
            // The leave id in the URL is taken from the DTO itself, not from a separate route
            // value.
            var update_response = await client.CallRestServiceAsync<StatusCodeResult>(new RestRequestParameter(TestConstants.WebApiURL + "/api/v1/leaves/" + dto.LeaveId, HttpMethod.Put, null, content, "message", statusParameters));
            if (update_response.HasSucceeded && update_response.ResponseHttpStatus == HttpStatusCode.OK)
            {
                ajaxResponseModel.IsSuccessful = true;
                // On success a notification is also queued for the next page. On failure, only the
                // API message goes back in the JSON and no notification is added.
                AddSuccessNotification(_localizer.Get("OperationSuccessful"));
            }
            else
            {
                ajaxResponseModel.IsSuccessful = false;
                ajaxResponseModel.Message = update_response.Error?.Message;
            }
            return Json(ajaxResponseModel);
        }


        public async Task<JsonResult> EmployeeApproveOrWithdrawAjax(int absenteeId, bool hasApprovalProcessAbsenceRequest, string RequestApprovalWithdrawReason)
        {
            AjaxResponseModel ajaxResponseModel = new AjaxResponseModel();
            var statusParameters = client.GetAuthenticationHeaderParams(HttpContext.Session);
            // The bool is formatted as "True" or "False" in the path. The reason is escaped
            // because it is a path segment, and a null reason becomes empty, leaving the URL
            // ending in a slash.
            var update_response = await client.CallRestServiceAsync<StatusCodeResult>(new RestRequestParameter(TestConstants.WebApiURL + "/api/v1/leaves/remove_confirmation_by_leaveId/" + absenteeId + "/" + hasApprovalProcessAbsenceRequest + "/" + Uri.EscapeDataString(RequestApprovalWithdrawReason ?? string.Empty), HttpMethod.Post, null, null, "message", statusParameters));
            if (update_response.HasSucceeded && update_response.ResponseHttpStatus == HttpStatusCode.OK)
            {
                ajaxResponseModel.IsSuccessful = true;
                ajaxResponseModel.Message = _localizer.Get("OperationSuccessful");
                // This early return gives the same result as the return after the else.
                return Json(ajaxResponseModel);
            }
            else
            {
                ajaxResponseModel.IsSuccessful = false;
                ajaxResponseModel.Message = _localizer.Get("ErrorDuringOperation") + update_response.Error?.Message;
            }
            return Json(ajaxResponseModel);
        }

        /// <summary>
        /// Makes the same API call as EmployeeApproveOrWithdrawAjax, but reports through
        /// notifications and a redirect to the chosen tab instead of JSON.
        /// </summary>
        public async Task<IActionResult> EmployeeApproveOrWithdraw(int absenteeId, bool hasApprovalProcessAbsenceRequest, string RequestApprovalWithdrawReason, int selectedTabIndex)
        {
            var statusParameters = client.GetAuthenticationHeaderParams(HttpContext.Session);
            var update_response = await client.CallRestServiceAsync<StatusCodeResult>(new RestRequestParameter(TestConstants.WebApiURL + "/api/v1/leaves/remove_confirmation_by_leaveId/" + absenteeId + "/" + hasApprovalProcessAbsenceRequest + "/" + Uri.EscapeDataString(RequestApprovalWithdrawReason ?? string.Empty), HttpMethod.Post, null, null, "message", statusParameters));
            if (update_response.HasSucceeded && update_response.ResponseHttpStatus == HttpStatusCode.OK)
            {
                AddSuccessNotification(_localizer.Get("OperationSuccessful"));
                return RedirectToAction("List", "Leave", new { selectedTabIndex });
            }
            else
            {
                AddErrorNotification(_localizer.Get("ErrorDuringOperation") + update_response.Error?.Message);
                return RedirectToAction("List", "Leave", new { selectedTabIndex });
            }
        }


        #endregion
    }
}
