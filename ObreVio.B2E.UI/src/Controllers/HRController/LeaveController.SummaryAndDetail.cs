/*
 * Fetches leave data from a web API and turns it into views, JSON or redirects. Most actions read
 * authentication header parameters from the session through WebApiTestUtils, build a
 * RestRequestParameter from a URL, HTTP method and those headers, then await
 * client.CallRestServiceAsync typed to the expected result and shape its ResultObject.
 * GetLeaveSummary is the exception: its caller supplies the headers. Result handling differs by
 * action: some check HasSucceeded or the HTTP status, while others hand ResultObject straight to
 * the view.
 */
using ObreVio.Services.Client;
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;
using HtmlAgilityPack;
using ObreVio.B2E.UI.Extensions;
using ObreVio.B2E.UI.Models;
using ObreVio.Objects.Attributes;
using ObreVio.Objects.Domain.Absentee;
using ObreVio.Objects.Enums;
using ObreVio.Objects.Enums.Notification;
using ObreVio.Objects.UI.ViewData;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Newtonsoft.Json;

namespace ObreVio.B2E.UI.Controllers.HRController
{
    public partial class LeaveController : LHrController
    {
        #region Page_Load
        #endregion
        #region Leave Summary Widget Data
        /// <summary>
        /// Returns the DTO only when the call succeeded; otherwise the caller gets a freshly
        /// constructed, empty AbsenteeSummaryDTO rather than null. For employeeId 42 the request
        /// goes to the API base plus "/api/v1/leaves/summary?employeeId=42".
        /// </summary>
        public async Task<AbsenteeSummaryDTO> GetLeaveSummary(int employeeId, Dictionary<string, List<string>> authenticationHeaderParams)
        {
            var restRequestParameter = new RestRequestParameter(TestConstants.WebApiURL + "/api/v1/leaves/" + "summary?employeeId="
                + employeeId.ToString(), HttpMethod.Get, null, null, "message", authenticationHeaderParams);
            var callResponse = await client.CallRestServiceAsync<AbsenteeSummaryDTO>(restRequestParameter);
            var teamsResult = new AbsenteeSummaryDTO();
            if (callResponse.HasSucceeded)
                teamsResult = (AbsenteeSummaryDTO)callResponse.ResultObject;
            return teamsResult;
        }
        //GetTeamRolesControl
        private async Task<JsonResult> GetTeamRolesControl(int employeeId, int processTypeId)
        {
            var webUtils = new WebApiTestUtils();
            var authenticationHeaderParams = webUtils.GetAuthenticationHeaderParams(HttpContext.Session);
            // The route template placeholder is replaced as plain text, so employeeId 7 and
            // processTypeId 3 give "/api/v1/employees/7/approvals/3/approval_status".
            var restRequestParameter = new RestRequestParameter(TestConstants.WebApiURL + "/" + "api/v1/employees/{employeeId:int}/approvals".Replace("{employeeId:int}", employeeId.ToString())
                 + "/" + processTypeId.ToString() + "/approval_status", HttpMethod.Get, null, null, "message", authenticationHeaderParams);
            var callResponse = await client.CallRestServiceAsync<string>(restRequestParameter);
            var isUserSubApprover = (string)callResponse.ResultObject;
            // Strips every double quote from the returned string, so a result of "\"true\""
            // reaches the JSON response as "true".
            isUserSubApprover = isUserSubApprover.Replace("\"", "");
            return Json(isUserSubApprover);
        }
        #endregion
        #region Calculate Duration and Duration Type
        public async Task<JsonResult> CalculateDuration(int absenceTypeId,
            DateTime beginDate, DateTime backToWorkDate, int? employeeId)
        {
            var webUtils = new WebApiTestUtils();
            var authenticationHeaderParams = webUtils.GetAuthenticationHeaderParams(HttpContext.Session);
            var employeeIdRouteString = "";
            // A lifted comparison on a null int? is false, so a null, zero or negative employeeId
            // leaves the query without an employeeId parameter. A value of 5 appends
            // "&employeeId=5".
            if (employeeId > 0)
            {
                employeeIdRouteString = "&employeeId=" + employeeId.ToString();
            }
            // Dates are sent as yyyy-MM-dd, so any time-of-day part of beginDate or backToWorkDate
            // is dropped before the API sees it.
            var restRequestParameter = new RestRequestParameter(
                TestConstants.WebApiURL + "/api/v1/leaves/" + "calculate_duration?absenceTypeId=" + absenceTypeId.ToString() + "&beginDate=" + beginDate.ToString("yyyy-MM-dd") + "&backToWorkDate=" + backToWorkDate.ToString("yyyy-MM-dd") + employeeIdRouteString, HttpMethod.Get, null, null, "message", authenticationHeaderParams);
            var callResponse = await client.CallRestServiceAsync<double>(restRequestParameter);
            // The "success" property carries the calculated duration returned by the API, not a
            // boolean, and HasSucceeded is not checked first.
            return Json(new
            {
                success = callResponse.ResultObject
            });
        }
        #endregion
        #region SetAbsenteeUsed
        [HttpPost]
        public async Task<JsonResult> SetAbsenteeUsed(int absenteeId)
        {
            var webUtils = new WebApiTestUtils();
            var authenticationHeaderParams = webUtils.GetAuthenticationHeaderParams(HttpContext.Session);
            var restRequestParameter = new RestRequestParameter(
                TestConstants.WebApiURL + "/api/v1/leaves/" + "set_absentee_used/" + absenteeId.ToString(), HttpMethod.Post, null, null, "message", authenticationHeaderParams);
            var callResponse = await client.CallRestServiceAsync<StatusCodeResult>(restRequestParameter);
            var ajaxResponse = new AjaxResponseModel();
            // Success needs both HasSucceeded and an HTTP 200 status. Any other status, including
            // another 2xx code, takes the error branch.
            if (callResponse.HasSucceeded && callResponse.ResponseHttpStatus == HttpStatusCode.OK)
            {
                ajaxResponse.IsSuccessful = true;
                ajaxResponse.Message = _localizer.Get("OperationSuccessful");
                return Json(ajaxResponse);
            }
            ajaxResponse.IsSuccessful = false;
            // If Error is null, the null-conditional yields null and the concatenation leaves only
            // the localized prefix.
            ajaxResponse.Message = _localizer.Get("ErrorDuringOperation") + callResponse.Error?.Message;
            return Json(ajaxResponse);
        }
        /// <summary>
        /// Calls the same endpoint as SetAbsenteeUsed but reports the outcome through a page
        /// notification instead of JSON. Both branches redirect to the Leave List action with
        /// selectedTabIndex set to tabIndex, so only the notification differs between success and
        /// failure.
        /// </summary>
        public async Task<IActionResult> SetAbsenteeUsedFromWidget(int absenteeId, int tabIndex)
        {
            var webUtils = new WebApiTestUtils();
            var authenticationHeaderParams = webUtils.GetAuthenticationHeaderParams(HttpContext.Session);
            var restRequestParameter = new RestRequestParameter(
                TestConstants.WebApiURL + "/api/v1/leaves/" + "set_absentee_used/" + absenteeId.ToString(), HttpMethod.Post, null, null, "message", authenticationHeaderParams);
            var callResponse = await client.CallRestServiceAsync<StatusCodeResult>(restRequestParameter);
            if (callResponse.HasSucceeded && callResponse.ResponseHttpStatus == HttpStatusCode.OK)
            {
                this.AddSuccessNotification(_localizer.Get("OperationSuccessful"));
                return RedirectToAction("List", "Leave",new {selectedTabIndex = tabIndex});
            }
            this.AddErrorNotification(_localizer.Get("ErrorDuringOperation") + callResponse.Error?.Message);
            return RedirectToAction("List", "Leave",new {selectedTabIndex = tabIndex});
        }
        #endregion

        #region ApprovalList
        public async Task<IActionResult> ApprovalList()
        {
            var webUtils = new WebApiTestUtils();
            var authenticationHeaderParams = webUtils.GetAuthenticationHeaderParams(HttpContext.Session);

            // Calls the summary endpoint with no employeeId query and reads the result as a
            // LeaveSummaryDTO, unlike GetLeaveSummary, which adds an employeeId and reads an
            // AbsenteeSummaryDTO.
            var restRequestParameter = new RestRequestParameter(
                    TestConstants.WebApiURL + "/api/v1/leaves/" + "summary",
                    HttpMethod.Get, null, null,
                    "message", authenticationHeaderParams);
            var callResponse = await client.CallRestServiceAsync<LeaveSummaryDTO>(restRequestParameter);
            // HasSucceeded is not checked here, so the view receives whatever ResultObject holds
            // as its model.
            return View((LeaveSummaryDTO)callResponse.ResultObject);
        }
        #endregion
        #region LeaveGrid
        public async Task<IActionResult> MyTeamAbsenteesFilter()
        {
            var webUtils = new WebApiTestUtils();
            var authenticationHeaderParams = webUtils.GetAuthenticationHeaderParams(HttpContext.Session);
            var restRequestParameter = new RestRequestParameter(
                TestConstants.WebApiURL + "/api/v1/leaves/" + "myteam_absentees_filter_data",
                HttpMethod.Get, null, null, "message", authenticationHeaderParams);
            var callResponse = await client.CallRestServiceAsync<MyTeamAbsenteesFilterModel>(restRequestParameter);
            // The cast is applied to ResultObject without checking the call's outcome, so the
            // filter view gets that object as its model.
            var dataModelResponse = (MyTeamAbsenteesFilterModel) callResponse.ResultObject;
            return View(dataModelResponse);
        }
        #endregion

        #region Detail
        public async Task<ActionResult> Detail(int leaveId)
        {
            var webUtils = new WebApiTestUtils();
            var authenticationHeaderParams = webUtils.GetAuthenticationHeaderParams(HttpContext.Session);
            var restRequestParameter = new RestRequestParameter(
                TestConstants.WebApiURL + "/api/v1/leaves/" + leaveId,
                HttpMethod.Get, null, null, "message", authenticationHeaderParams);
            var callResponse = await client.CallRestServiceAsync<LeaveDTO>(restRequestParameter);
            // As with the other view actions, the result is cast and passed on without checking
            // HasSucceeded.
            var absentee = (LeaveDTO) callResponse.ResultObject;
            return View(absentee);
        }
        #endregion
    }
}
