/*
 * Supervisor-side team leave actions, each building authentication headers from the session,
 * calling a web API endpoint through the shared client, and answering with JSON, a view or a
 * redirect. GetPositionHistory flattens a paged API result into a plain list, while Plans and
 * Scheduler pass data from other helpers of this class to their views. The two reject actions post
 * only an absentee id and report the outcome as an AjaxResponseModel, and
 * RemoveCancelledLeaveRequest posts the whole leave as JSON before redirecting to the leave list.
 */
using ObreVio.Lib;
using ObreVio.Services.Client;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Threading.Tasks;
using ObreVio.B2E.UI.Models;
using ObreVio.Objects.Attributes;
using ObreVio.Objects.Domain.Absentee;
using ObreVio.Objects.UI;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using Newtonsoft.Json;
using HttpMethod = System.Net.Http.HttpMethod;
using System.Text;
using System.Net.Http;
using ObreVio.Objects.Domain.Employee;

namespace ObreVio.B2E.UI.Controllers.HRController
{
    public partial class LeaveController : LHrController
    {

        public async Task<JsonResult> GetPositionHistory(string text, int? employeeId)
        {
            text = text ?? "";
            // A missing employee id becomes 0, so a call with neither argument requests
            // ".../myteam_member_employee/0/" with an empty final segment.
            employeeId = employeeId ?? 0;

            var webService = new WebApiTestUtils();
            // Headers are rebuilt from the current session on every request, so the API call runs
            // as the signed-in user.
            Dictionary<string, List<string>> authenticationHeaderParams = webService.GetAuthenticationHeaderParams(HttpContext.Session);
            string url = TestConstants.WebApiURL + $"/api/v1/employees/myteam_member_employee/{employeeId}/{text}";
            var requestParameter = new RestRequestParameter(url, HttpMethod.Get, null, null, "message", authenticationHeaderParams);

            var response = await client.CallRestServiceAsync<PagedResultDto<EmployeePositionHistoryDTO>>(requestParameter);

            List<EmployeePositionHistoryDTO> positionHistory = new List<EmployeePositionHistoryDTO>();

            // Only the Items of the paged result are copied, so the JSON sent back is a bare array
            // without any paging fields.
            foreach (var positionHistoryDTO in ((PagedResultDto<EmployeePositionHistoryDTO>)response.ResultObject).Items)
            {
                positionHistory.Add(positionHistoryDTO);
            }

            return Json(positionHistory);
        }

        public async Task<IActionResult> Plans()
        {
            WebApiTestUtils webApiTestUtils = new WebApiTestUtils();
            Dictionary<string, List<string>> authenticationHeaderParams = webApiTestUtils.GetAuthenticationHeaderParams(HttpContext.Session);

            // The team's remaining-leave details are loaded with the same session headers and
            // handed to the view unchanged.
            MyTeamRemainingLeaveRootDTO myTeamRemainingLeaveDetails = await MyTeamRemainingLeaveDetails(authenticationHeaderParams);

            return View(myTeamRemainingLeaveDetails);
        }


        public async Task<IActionResult> Scheduler()
        {
            // The same filter data as the leave page's team calendar tab, filled from the API's answers.
            return View(await TeamSchedulerFilter());
        }


        public async Task<JsonResult> RejectLeaveRequestAsSupervisor(int absenteeId)
        {
            WebApiTestUtils webApiTestUtils = new WebApiTestUtils();
            Dictionary<string, List<string>> authenticationHeaderParams = webApiTestUtils.GetAuthenticationHeaderParams(HttpContext.Session);
            RestRequestParameter restRequestParameter = new RestRequestParameter(
                TestConstants.WebApiURL + "/api/v1/leaves/reject_request_as_supervisor/"+absenteeId.ToString(),
                HttpMethod.Post, null, null, "message",
                authenticationHeaderParams);

            RestServiceCallResponse response = await client.CallRestServiceAsync<StatusCodeResult>(restRequestParameter);
            AjaxResponseModel model = new AjaxResponseModel();
            // Success needs both a completed call and exactly 200 OK; any other status, including
            // other 2xx codes, falls through to the failure branch.
            if (response.HasSucceeded && response.ResponseHttpStatus == System.Net.HttpStatusCode.OK)
            {
                model.IsSuccessful = true;
                model.Message = _localizer.Get("OperationSuccessful");
                return Json(model);
            }

            model.IsSuccessful = false;
            // The API's error text is appended directly after the localized prefix; when Error is
            // null the message is only the prefix.
            model.Message = _localizer.Get("ErrorDuringOperation") + response.Error?.Message;
            return Json(model);
        }

        public async Task<JsonResult> RejectRemoveLeaveRequestAsSupervisor(int absenteeId)
        {
            WebApiTestUtils webApiTestUtils = new WebApiTestUtils();
            Dictionary<string, List<string>> authenticationHeaderParams = webApiTestUtils.GetAuthenticationHeaderParams(HttpContext.Session);
            // Same request and response shape as the reject action above, but the absentee id goes
            // to the endpoint that removes a cancellation confirmation.
            RestRequestParameter restRequestParameter = new RestRequestParameter(
                TestConstants.WebApiURL + "/api/v1/leaves/remove_cancellation_confirmation_by_leaveId/" + absenteeId.ToString(),
                HttpMethod.Post, null, null, "message",
                authenticationHeaderParams);

            RestServiceCallResponse response = await client.CallRestServiceAsync<StatusCodeResult>(restRequestParameter);
            AjaxResponseModel model = new AjaxResponseModel();
            if (response.HasSucceeded && response.ResponseHttpStatus == System.Net.HttpStatusCode.OK)
            {
                model.IsSuccessful = true;
                model.Message = _localizer.Get("OperationSuccessful");
                return Json(model);
            }

            model.IsSuccessful = false;
            model.Message = _localizer.Get("ErrorDuringOperation") + response.Error?.Message;
            return Json(model);
        }

        public async Task<IActionResult> RemoveCancelledLeaveRequest(LeaveDTO dto)
        {
            // The posted form carries the type in AbsenceTypeIdTemp, which is copied over
            // AbsenceTypeId before serializing, so the API receives that value as the type id.
            dto.AbsenceTypeId = dto.AbsenceTypeIdTemp;

            var webApiTestUtils = new WebApiTestUtils();

            var authenticationHeaderParams = webApiTestUtils.GetAuthenticationHeaderParams(HttpContext.Session);
            var dtoStr = await Task.Run(() => JsonConvert.SerializeObject(dto));
            // The whole DTO travels as a UTF-8 JSON body, unlike the reject actions, which send
            // only an id in the URL.
            var stringContent = new StringContent(dtoStr, Encoding.UTF8, "application/json");

            RestRequestParameter restRequestParameter = new RestRequestParameter(
                TestConstants.WebApiURL + "/api/v1/leaves/remove_cancellation",
                HttpMethod.Post, null, stringContent, "message",
                authenticationHeaderParams);

            RestServiceCallResponse response = await client.CallRestServiceAsync<StatusCodeResult>(restRequestParameter);

            // Both outcomes redirect to the leave list; only success adds a notification, so a
            // failure returns to the list with no message shown.
            if (response.HasSucceeded && response.ResponseHttpStatus == System.Net.HttpStatusCode.OK)
            {
                AddSuccessNotification(_localizer.Get("OperationSuccessful"));
                return RedirectToAction("List", "Leave");
            }
            return RedirectToAction("List", "Leave");
        }

    }
}
