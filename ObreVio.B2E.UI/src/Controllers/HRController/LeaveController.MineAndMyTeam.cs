/*
 * Supervisor and self-service leave screens and actions, each forwarding to a leave web API and
 * shaping its answer for MVC views, redirects or Kendo grids. Most actions repeat one path: create
 * a WebApiTestUtils, read authentication headers from the session, build a RestRequestParameter
 * for an endpoint, await CallRestServiceAsync and cast its ResultObject to the expected type. Form
 * posts redirect to the leave list, bulk operations return an AjaxResponseModel as JSON, and grid
 * endpoints return a DataSourceResult. No state is kept between requests beyond the session.
 * TeamLevels builds the level drop-down for both the team list and the team calendar.
 */
#pragma warning disable 1591

using Kendo.Mvc.Extensions;
using Kendo.Mvc.UI;
using ObreVio.Lib;
using ObreVio.Services.Client;
using ObreVio.B2E.UI.Models;
using ObreVio.Objects;
using ObreVio.Objects.Attributes;
using ObreVio.Objects.Domain.Absentee;
using ObreVio.Objects.Domain.Education;
using ObreVio.Objects.Domain.Employee;
using ObreVio.Objects.Domain.Organization;
using ObreVio.Objects.Enums;
using ObreVio.Objects.UI;
using ObreVio.Resources;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Newtonsoft.Json;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;

namespace ObreVio.B2E.UI.Controllers.HRController
{
    /// <summary>
    /// Controller class for Leave.
    /// </summary>
    public partial class LeaveController : LHrController
    {
        /// <summary>
        /// Api call for removal a cancellation request
        /// </summary>
        /// <param name="dto"></param>
        /// <returns></returns>
        [HttpPost]
        public async Task<IActionResult> RemoveCancellation(LeaveDTO dto)
        {
            // The body is serialized from dto after this assignment, so the service receives
            // AbsenceTypeIdTemp as AbsenceTypeId; moving it below the serialization would send the
            // bound AbsenceTypeId instead.
            dto.AbsenceTypeId = dto.AbsenceTypeIdTemp;

            var client = new WebApiTestUtils();
            // The headers come from the current session, so the API call runs as the signed-in
            // user.
            var authenticationHeaderParams = client.GetAuthenticationHeaderParams(this.HttpContext.Session);
            var methodResultString = await Task.Run(() => JsonConvert.SerializeObject(dto));

            var resultString = methodResultString;
            var stringContent = new StringContent(resultString, Encoding.UTF8, "application/json");
            // The DTO goes in the JSON body of a POST, and the query-parameter argument is null.
            var restRequestParameter = new RestRequestParameter(TestConstants.WebApiURL + "/api/v1/leaves/remove_cancellation", HttpMethod.Post, null, stringContent, "message", authenticationHeaderParams);
            var result = await client.CallRestServiceAsync<StatusCodeResult>(restRequestParameter);

            // Both checks must hold: a call that reports success with any status other than 200 is
            // handled as a failure.
            if (result.HasSucceeded && result.ResponseHttpStatus == System.Net.HttpStatusCode.OK)
            {
                this.AddSuccessNotification(_localizer.Get("OperationSuccessful"));
                return RedirectToAction("List", "Leave");
            }

            // A failed call lands on the same list as a successful one but adds no notification,
            // so only success is reported to the user.
            return RedirectToAction("List", "Leave");
        }

        /// <summary>
        /// Api call for cacelling an absentee request
        /// </summary>
        /// <param name="dto"></param>
        /// <returns></returns>
        [HttpPost]
        public async Task<IActionResult> CancelAbsenteeRequest(LeaveDTO dto)
        {
            // The same AbsenceTypeIdTemp copy as in RemoveCancellation, needed before the DTO is
            // serialized below.
            dto.AbsenceTypeId = dto.AbsenceTypeIdTemp;

            var client = new WebApiTestUtils();
            var authenticationHeaderParams = client.GetAuthenticationHeaderParams(this.HttpContext.Session);
            var methodResultString = await Task.Run(() => JsonConvert.SerializeObject(dto));

            var resultString = methodResultString;
            var stringContent = new StringContent(resultString, Encoding.UTF8, "application/json");
            // Only the endpoint differs from RemoveCancellation; the success check and redirects
            // are the same.
            var restRequestParameter = new RestRequestParameter(TestConstants.WebApiURL + "/api/v1/leaves/cancel_absentee_request", HttpMethod.Post, null, stringContent, "message", authenticationHeaderParams);
            var result = await client.CallRestServiceAsync<StatusCodeResult>(restRequestParameter);

            if (result.HasSucceeded && result.ResponseHttpStatus == System.Net.HttpStatusCode.OK)
            {
                this.AddSuccessNotification(_localizer.Get("OperationSuccessful"));
                return RedirectToAction("List", "Leave");
            }

            return RedirectToAction("List", "Leave");
        }

        /// <summary>
        /// Runs one supervisor operation on several leaves at once: the button name and the grid's
        /// selected state pick an operation name, which goes with the leave list into the URL path;
        /// the outcome returns as an AjaxResponseModel.
        /// </summary>
        [HttpPost]
        public async Task<IActionResult> SaveAll(string list, string action, int selectedLeaveState)
        {
            // Stays empty when the action and state form no known pair, for example Reject with a
            // Planned state; the URL then ends with a slash after the list.
            var strAction = "";
            if (action == "Approve")
            {
                // Example: action "Approve" with the Requested state gives "ApproveRequest", and
                // the request path ends
                // ".../multiple_operation_by_supervisor/{list}/ApproveRequest".
                if (selectedLeaveState == (int)LeaveStateEnum.Requested)
                    strAction = "ApproveRequest";
                else if (selectedLeaveState == (int)LeaveStateEnum.Used)
                    strAction = "ApproveUsed";
                else if (selectedLeaveState == (int)LeaveStateEnum.CancelledApprovalProcess)
                    strAction = "ApproveCancellation";
            }
            else if (action == "Reject")
            {
                if (selectedLeaveState == (int)LeaveStateEnum.Requested)
                    strAction = "RejectRequest";
            }
            else if (action == "MakeUsage")
            {
                // MakeUsage is mapped only from the Planned state; any other state leaves the
                // operation empty.
                if (selectedLeaveState == (int)LeaveStateEnum.Planned)
                    strAction = "MakeUsage";
            }
            else if (action == "Cancel")
            {
                if (selectedLeaveState == (int)LeaveStateEnum.Planned)
                    strAction = "CancelAbsence";
                else if (selectedLeaveState == (int)LeaveStateEnum.UsageApprovalProcess)
                    strAction = "CancelUsedApproved";
            }
            else if (action == "RotateBack")
            {
                // RotateBack undoes a rejection or a cancellation; the operation chosen depends on
                // how far the cancellation has gone.
                if (selectedLeaveState == (int)LeaveStateEnum.Rejected)
                    strAction = "RemoveRejection";
                else if (selectedLeaveState == (int)LeaveStateEnum.CancelledApprovalProcess)
                    strAction = "RemoveCancellation";
                else if (selectedLeaveState == (int)LeaveStateEnum.CancelledApproved)
                    strAction = "RemoveCancellationConfirmation";
            }

            var client = new WebApiTestUtils();
            var authenticationHeaderParams = client.GetAuthenticationHeaderParams(this.HttpContext.Session);
            // The list string is placed into the path as received, so its format is whatever the
            // service expects; there is no body.
            var restRequestParameter = new RestRequestParameter(TestConstants.WebApiURL + "/api/v1/leaves/multiple_operation_by_supervisor/" + list + "/" + strAction, HttpMethod.Post, null, null, "message", authenticationHeaderParams);
            var result = await client.CallRestServiceAsync<StatusCodeResult>(restRequestParameter);

            var jsonResult = new AjaxResponseModel();
            if (result.HasSucceeded && result.ResponseHttpStatus == System.Net.HttpStatusCode.OK)
            {
                jsonResult.IsSuccessful = true;
                jsonResult.Message = _localizer.Get("OperationSuccessful");

                return Json(jsonResult);
            }

            jsonResult.IsSuccessful = false;
            // The service's error message is appended when present; when Error is null only the
            // localized text is returned.
            jsonResult.Message = _localizer.Get("ErrorDuringOperation") + result.Error?.Message;

            return Json(jsonResult);
        }

        /// <summary>
        /// Calculates the leave duration for the given absence type and dates
        /// </summary>
        /// <param name="absenceTypeId"></param>
        /// <param name="beginDate"></param>
        /// <param name="backToWorkDate"></param>
        /// <param name="employeeId"></param>
        /// <returns></returns>
        public async Task<JsonResult> GetDuration(int absenceTypeId, DateTime beginDate, DateTime backToWorkDate, int employeeId = 0)
        {
            var client = new WebApiTestUtils();
            var authenticationHeaderParams = client.GetAuthenticationHeaderParams(this.HttpContext.Session);

            // Dates are sent as yyyy-MM-dd, so any time part of beginDate or backToWorkDate is
            // dropped.
            var url = TestConstants.WebApiURL + $"/api/v1/leaves/calculate_duration?absenceTypeId={absenceTypeId}&beginDate={beginDate.ToString("yyyy-MM-dd")}&backToWorkDate={backToWorkDate.ToString("yyyy-MM-dd")}";
            // With the default 0 the employeeId parameter is left out, so the service works out
            // the duration without one.
            if (employeeId > 0)
            {
                url += $"&employeeId={employeeId}";
            }

            var restRequestParameter = new RestRequestParameter(url, HttpMethod.Get, null, null, "message", authenticationHeaderParams);
            // The duration is read as a double, so fractional day values pass through unchanged.
            var result = await client.CallRestServiceAsync<double>(restRequestParameter);

            // The service value is returned unchanged under the "Duration" key, which the leave forms read.
            return Json(new { Duration = result.ResultObject });
        }

        /// <summary>
        /// Lists employee's leaves on employee summary page
        /// </summary>
        /// <returns></returns>
        public async Task<IActionResult> Mine()
        {
            var client = new WebApiTestUtils();
            var authenticationHeaderParams = client.GetAuthenticationHeaderParams(this.HttpContext.Session);
            var restRequestParameter = new RestRequestParameter(TestConstants.WebApiURL + "/api/v1/leaves/summary", HttpMethod.Get, null, null, "message", authenticationHeaderParams);
            // The summary endpoint takes no parameters; the employee comes from the authentication
            // headers.
            var result = await client.CallRestServiceAsync<LeaveSummaryDTO>(restRequestParameter);

            // The view receives ResultObject as returned, which may be null when the call fails.
            return View(result.ResultObject);
        }

        /// <summary>
        /// Pagination and sorting for employees leave list on employee summary page
        /// </summary>
        /// <param name="request"></param>
        /// <param name="filter"></param>
        /// <returns></returns>
        public async Task<IActionResult> _GetMine([DataSourceRequest]DataSourceRequest request, string filter)
        {
            var client = new WebApiTestUtils();
            var authenticationHeaderParams = client.GetAuthenticationHeaderParams(this.HttpContext.Session);
            // Paging, sorting and the filter text are turned into query parameters, so the service
            // pages the data itself.
            var restRequestParameter = new RestRequestParameter(TestConstants.WebApiURL + "/api/v1/leaves/mine", HttpMethod.Get, SetParametersWithPaging(request, null, filter), null, "message", authenticationHeaderParams);
            var result = await client.CallRestServiceAsync<PagedResultDto<LeaveDetailDTO>>(restRequestParameter);

            // The converter builds the grid result from the service's page and the grid request,
            // rather than paging again in memory.
            var pagedResult = (IPagedResult<LeaveDetailDTO>)result.ResultObject;
            var dataSourceResult = _pagedResultToDataSourceResultConverter
                                               .ConvertToDataSourceResult(pagedResult, request);

            return Json(dataSourceResult);
        }

        /// <summary>
        /// Pagination and sorting for employees my earned leaves list
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        public async Task<IActionResult> _GetMyEarnedLeaveSummaryList([DataSourceRequest]DataSourceRequest request)
        {
            var client = new WebApiTestUtils();
            var authenticationHeaderParams = client.GetAuthenticationHeaderParams(this.HttpContext.Session);
            // No paging parameters are sent, so the whole list comes back and is paged and sorted
            // in memory below.
            var restRequestParameter = new RestRequestParameter(TestConstants.WebApiURL + "/api/v1/leaves/earnedleave_summaries", HttpMethod.Get, null, null, "message", authenticationHeaderParams);
            var result = await client.CallRestServiceAsync<PagedResultDto<EarnedLeaveSummaryDTO>>(restRequestParameter);

            if (result.ResultObject != null)
            {
                var pagedResult = (IPagedResult<EarnedLeaveSummaryDTO>)result.ResultObject;
                // ToDataSourceResultAsync applies the grid's paging, sorting and filters to the
                // items held in memory.
                var dataSourceResult = await pagedResult.Items.ToDataSourceResultAsync(request);

                return Json(dataSourceResult);
            }

            // A missing result gives the grid an empty DataSourceResult instead of an error.
            return Json(new DataSourceResult());
        }

        /// <summary>
        /// Lists team's absentees for supervisor on employee summary page
        /// </summary>
        /// <returns></returns>
        public async Task<IActionResult> MyTeam()
        {
            var client = new WebApiTestUtils();
            var authenticationHeaderParams = client.GetAuthenticationHeaderParams(this.HttpContext.Session);
            var restRequestParameter = new RestRequestParameter(TestConstants.WebApiURL + "/api/v1/leaves/myteam_absentees_filter_data", HttpMethod.Get, null, null, "message", authenticationHeaderParams);
            var result = await client.CallRestServiceAsync<MyTeamAbsenteesFilterModel>(restRequestParameter);
            var model = (MyTeamAbsenteesFilterModel)result.ResultObject;
            // Levels is filled from MaxLevel so the view can offer every level from "All" to the
            // deepest one.
            model.Levels = TeamLevels(model.MaxLevel);

            return View(model);
        }

        /// <summary>The team levels to choose from: every level (0), then 1 to the deepest level.</summary>
        private Microsoft.AspNetCore.Mvc.Rendering.SelectList TeamLevels(int maxLevel)
        {
            // Enumerable.Range yields maxLevel + 1 values; for maxLevel 2 the items are
            // ("All","0"), ("1","1") and ("2","2"). A maxLevel of -1 yields an empty list, and
            // anything lower makes Range throw ArgumentOutOfRangeException.
            var levels = Enumerable.Range(0, maxLevel + 1).Select(l => new Microsoft.AspNetCore.Mvc.Rendering.SelectListItem(l == 0 ? (string)_localizer.Get("All") : l.ToString(CultureInfo.InvariantCulture), l.ToString(CultureInfo.InvariantCulture)));
            return new Microsoft.AspNetCore.Mvc.Rendering.SelectList(levels.ToList(), "Value", "Text");
        }

        /// <summary>
        /// Pagination and sorting for employees my team list
        /// </summary>
        /// <param name="leaveState"></param>
        /// <param name="level"></param>
        /// <param name="request"></param>
        /// <param name="filter"></param>
        /// <returns></returns>
        [Authorize]
        public async Task<IActionResult> _GetMyTeam(int leaveState, int level, [DataSourceRequest]DataSourceRequest request, string filter)
        {
            var client = new WebApiTestUtils();
            var authenticationHeaderParams = client.GetAuthenticationHeaderParams(this.HttpContext.Session);
            // The leave state and team level go into the URL path, and paging and filter text into
            // the query, so the service filters and pages.
            var restRequestParameter = new RestRequestParameter(TestConstants.WebApiURL + "/api/v1/leaves/my_team/" + leaveState + "/" + level, HttpMethod.Get, SetParametersWithPaging(request, null, filter), null, "message", authenticationHeaderParams);
            var result = await client.CallRestServiceAsync<PagedResultDto<LeaveSubEmployeeDTO>>(restRequestParameter);

            var pagedResult = (IPagedResult<LeaveSubEmployeeDTO>)result.ResultObject;
            // Each row gets its action flags before conversion, so the flags go out to the grid in
            // the JSON.
            pagedResult.Items = DetermineGridActions(pagedResult.Items);

            var dataSourceResult = _pagedResultToDataSourceResultConverter
                                               .ConvertToDataSourceResult(pagedResult, request);

            return Json(dataSourceResult);
        }

        /// <summary>
        /// Sets, for each team leave, a map of seven action slots to 0 or 1 from its state and
        /// whether its request or usage goes through an approval process; the items are changed in
        /// place and the same list is returned.
        /// </summary>
        private IList<LeaveSubEmployeeDTO> DetermineGridActions(IList<LeaveSubEmployeeDTO> items)
        {
            foreach (var item in items)
            {
                // A new dictionary per row, so flags never carry over from one row to the next;
                // unset slots stay 0.
                var gridAction = new Dictionary<int, int>() { { 1, 0 }, { 2, 0 }, { 3, 0 }, { 4, 0 }, { 5, 0 }, { 6, 0 }, { 7, 0 } };
                // The request block acts only on Requested rows: direct approval allows Reject and
                // Approve, while an approval process allows only Send Approval.
                if (!item.HasApprovalProcessAbsenceRequest)
                {
                    if (item.State == LeaveStateEnum.Requested)
                    {
                        gridAction[3] = 1; //Reject
                        gridAction[4] = 1; //Approve
                    }
                }
                else
                {
                    if (item.State == LeaveStateEnum.Requested)
                    {
                        gridAction[2] = 1; //Send Approval
                    }
                }

                // The usage block handles Planned, Used and UsageApprovalProcess; Used rows get
                // slot 3 only when usage has no approval process.
                if (!item.HasApprovalProcessAbsenceUsage)
                {
                    if (item.State == LeaveStateEnum.Planned)
                    {
                        gridAction[5] = 1; //Use
                        gridAction[6] = 1; //Cancel Absence
                        gridAction[7] = 1; //Cancel Absence request
                    }
                    else if (item.State == LeaveStateEnum.Used)
                    {
                        gridAction[3] = 1; //Undo
                    }
                    else if (item.State == LeaveStateEnum.UsageApprovalProcess)
                    {
                        gridAction[1] = 1; //Remove cancellation confrimation
                    }
                }
                else
                {
                    if (item.State == LeaveStateEnum.Planned)
                    {
                        gridAction[5] = 1; //Use
                        gridAction[6] = 1; //Cancel Absence
                        gridAction[7] = 1; //Cancel Absence request
                    }
                    else if (item.State == LeaveStateEnum.UsageApprovalProcess)
                    {
                        gridAction[1] = 1; //Remove cancellation confrimation
                        gridAction[7] = 1; //Cancel Absence request
                    }
                }

                // This block depends on the state alone, so it applies whatever the approval
                // flags. Example: a CancelledApprovalProcess row ends with slots 3 and 5 set and
                // the rest 0.
                if (item.State == LeaveStateEnum.CancelledApprovalProcess)
                {
                    gridAction[3] = 1; //Remove cancellation request
                    gridAction[5] = 1; //Use Button
                }
                else if (item.State == LeaveStateEnum.CancelledApproved)
                {
                    gridAction[5] = 1; //Use Button
                }
                else if (item.State == LeaveStateEnum.Rejected)
                {
                    gridAction[5] = 1; //Use
                }

                // The map replaces whatever GridActions the service sent.
                item.GridActions = gridAction;
            }

            return items;
        }

        /// <summary>
        /// Lists team's remaining leave summary for supervisor on employee summary page
        /// </summary>
        /// <returns></returns>
        public async Task<IActionResult> MyTeamRemainingLeave()
        {
            var client = new WebApiTestUtils();
            var authenticationHeaderParams = client.GetAuthenticationHeaderParams(this.HttpContext.Session);
            // The fetch sits in a separate method that receives the headers, and the view gets its
            // result directly.
            MyTeamRemainingLeaveRootDTO model = await MyTeamRemainingLeaveDetails(authenticationHeaderParams);

            return View(model);
        }

        private async Task<MyTeamRemainingLeaveRootDTO> MyTeamRemainingLeaveDetails(Dictionary<string, List<string>> authenticationHeaderParams)
        {
            // The service returns the whole team summary in one call, with no paging.
            var restRequestParameter = new RestRequestParameter(TestConstants.WebApiURL + "/api/v1/leaves/myteam_remaining", HttpMethod.Get, null, null, "message", authenticationHeaderParams);
            var result = await client.CallRestServiceAsync<MyTeamRemainingLeaveRootDTO>(restRequestParameter);

            // A failed call yields null here, which is passed on to the view.
            MyTeamRemainingLeaveRootDTO model = (MyTeamRemainingLeaveRootDTO)result.ResultObject;
            return model;
        }

        /// <summary>
        /// Lists absence types with extracting user's input from database for auto complete
        /// </summary>
        /// <param name="text"></param>
        /// <returns></returns>
        public async Task<JsonResult> AbsenceTypeLookUp(string text)
        {
            var client = new WebApiTestUtils();
            var authenticationHeaderParams = client.GetAuthenticationHeaderParams(this.HttpContext.Session);
            var restRequestParameter = new RestRequestParameter(TestConstants.WebApiURL + "/api/v1/absence_types/absence_type_list", HttpMethod.Get, null, null, "message", authenticationHeaderParams);
            var result = await client.CallRestServiceAsync<List<AbsenceTypeDTO>>(restRequestParameter);

            var model = new List<AbsenceTypeDTO>();
            // The service list is copied into a new list before filtering; a failed call gives an empty list.
            foreach (var absenceType in (List<AbsenceTypeDTO>)result.ResultObject ?? new List<AbsenceTypeDTO>())
            {
                model.Add(absenceType);
            }

            // With null or empty text every absence type is returned, so the auto-complete shows
            // the full list.
            if (!String.IsNullOrEmpty(text))
            {
                CultureInfo cultureInfo = CultureInfo.InvariantCulture;
                // Both sides are upper-cased with the invariant culture, so the match ignores case
                // the same way under any UI culture; "ann" matches "Annual".
                model = model.Where(p => p.Name.ToUpper(cultureInfo).Contains(text.ToUpper(cultureInfo))).ToList();
            }

            return Json(model);
        }

        /// <summary>
        /// Renders the team calendar page with the filter built by TeamSchedulerFilter.
        /// </summary>
        public async Task<IActionResult> MyTeamScheduler()
        {
            return View(await TeamSchedulerFilter());
        }

        /// <summary>The team calendar's filter: levels up to the deepest one, the team's employees, departments and positions.</summary>
        private async Task<SchedulerFilterModel> TeamSchedulerFilter()
        {
            // Makes two calls in turn: the first gives the current employee and deepest level, the
            // second the team members used to build the employee, department and position lists.
            var client = new WebApiTestUtils();
            var authenticationHeaderParams = client.GetAuthenticationHeaderParams(this.HttpContext.Session);

            var restRequestParameter = new RestRequestParameter(TestConstants.WebApiURL + "/api/v1/leaves/myteam_scheduler_filter_data", HttpMethod.Get, null, null, "message", authenticationHeaderParams);
            var result = await client.CallRestServiceAsync<SchedulerFilterDTO>(restRequestParameter);
            var filter = (SchedulerFilterDTO)result.ResultObject;

            // The team with its departments and positions, for the filter's lists.
            var content = new StringContent(JsonConvert.SerializeObject(new EducationSubRequestFilterDTO()), Encoding.UTF8, "application/json");
            // The GET carries a JSON body holding a default EducationSubRequestFilterDTO.
            var teamParameter = new RestRequestParameter(TestConstants.WebApiURL + "/api/v1/employees/myteam_member_with_organizational_info", HttpMethod.Get, null, content, "message", authenticationHeaderParams);
            // Only Items from the paged result is kept, so team holds the members returned in that
            // page.
            var team = ((IPagedResult<EmployeeDepartmentPositionDTO>)(await client.CallRestServiceAsync<PagedResultDto<EmployeeDepartmentPositionDTO>>(teamParameter)).ResultObject).Items;

            // A Level that does not parse leaves maxLevel at 0, so the level list holds only
            // "All".
            int.TryParse(filter.Level, out var maxLevel);
            // Members with an empty department or position code are left out of that list; each
            // code appears once, named after its first member. Example: codes A, A and B give two
            // department items, A and B.
            var model = new SchedulerFilterModel
            {
                EmployeeId = filter.EmployeeId,
                MaxLevel = maxLevel,
                Levels = TeamLevels(maxLevel),
                Employees = team.Select(e => new Microsoft.AspNetCore.Mvc.Rendering.SelectListItem(e.NameSurname, e.EmployeeId.ToString(CultureInfo.InvariantCulture))).ToList(),
                Departments = team.Where(e => !string.IsNullOrEmpty(e.DepartmentCode)).GroupBy(e => e.DepartmentCode).Select(g => new Microsoft.AspNetCore.Mvc.Rendering.SelectListItem(g.First().DepartmentName, g.Key)).ToList(),
                Positions = team.Where(e => !string.IsNullOrEmpty(e.PositionCode)).GroupBy(e => e.PositionCode).Select(g => new Microsoft.AspNetCore.Mvc.Rendering.SelectListItem(g.First().PositionName, g.Key)).ToList()
            };

            return model;
        }

        /// <summary>
        /// Returns the team calendar entries for a Kendo scheduler, filtered by the flags and level
        /// chosen in the calendar's filter.
        /// </summary>
        public async Task<IActionResult> _GetSchedulerData([DataSourceRequest]DataSourceRequest request, bool searchPassive, int level, bool showPlanned, bool showRequested, bool showRealized, int employeeId = 0)
        {
            var client = new WebApiTestUtils();
            var authenticationHeaderParams = client.GetAuthenticationHeaderParams(this.HttpContext.Session);
            // The flags go into the query as "True" or "False"; unlike GetDuration, an employeeId
            // of 0 is still sent.
            var restRequestParameter = new RestRequestParameter(TestConstants.WebApiURL + $"/api/v1/leaves/myteam_scheduler_data?employeeId={employeeId}&searchPassive={searchPassive}&level={level}&plan={showPlanned}&request={showRequested}&real={showRealized}", HttpMethod.Get, null, null, "message", authenticationHeaderParams);
            var result = await client.CallRestServiceAsync<List<ObreVio.B2E.UI.LeavePlanSchedulerModel>>(restRequestParameter);

            // The full list is returned by the service and ToDataSourceResultAsync applies the
            // scheduler's request to it in memory.
            var dataSourceResult = await ((List<ObreVio.B2E.UI.LeavePlanSchedulerModel>)result.ResultObject).ToDataSourceResultAsync(request);

            return Json(dataSourceResult);
        }
    }
}
