/*
 * Team-member leave actions: scheduler and grid data feeds, the team member page, leave requests
 * made for team members, lookups, approval status, the remaining-leave Excel export and the
 * leave-state filter list. Most actions read authentication headers from the session through
 * WebApiTestUtils, call the web API through client with a RestRequestParameter, and cast
 * ResultObject to the expected type. Grid feeds produce a DataSourceResult in one of two ways.
 * Either the whole list is paged in memory with ToDataSourceResultAsync, or
 * _pagedResultToDataSourceResultConverter wraps a page the API has already cut.
 * ExportExcelForMyTeam filters MyTeamRemainingLeaveDetails rows relative to the current user's
 * level.
 */
using ObreVio.Objects.Enums;
using Kendo.Mvc.UI;
using ObreVio.Services.Client;
using Kendo.Mvc.Extensions;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using ObreVio.B2E.UI.Models;
using ObreVio.Objects.Domain.Absentee;
using ObreVio.Objects.Domain.Employee;
using ObreVio.Objects;
using ObreVio.Objects.Attributes;
using ObreVio.Objects.UI;
using ObreVio.Resources;
using Microsoft.AspNetCore.Mvc;
using HtmlAgilityPack;
using Microsoft.Extensions.Caching.Distributed;
using ObreVio.Objects.Domain.General;
using Newtonsoft.Json;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.Caching.Memory;
using Microsoft.AspNetCore.WebUtilities;
using Newtonsoft.Json.Converters;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;
using System.ComponentModel;
using ObreVio.Objects.Domain.Common;

namespace ObreVio.B2E.UI.Controllers.HRController
{
    public partial class LeaveController : LHrController
    {
        /// <summary>
        /// The filter arrives as a JSON body, while request carries the grid's paging, sorting and
        /// filtering state.
        /// </summary>
        public async Task<IActionResult> FilterSchedulerData([DataSourceRequest] DataSourceRequest request, [FromBody]SchedulerFilterDTO filter)
        {
            var test = new WebApiTestUtils();
            var authenticationHeaderParams = test.GetAuthenticationHeaderParams(HttpContext.Session);

            // Booleans appear as "True" or "False" in the query. The department, position and
            // level parameters below are added only when they hold non-blank text.
            string url = TestConstants.WebApiURL + "/api/v1/leaves/myteam_scheduler_data?employeeId=" + filter.EmployeeId.ToString() + "&searchPassive=" + filter.SearchPassive.ToString() + "&plan=" + filter.ShowPlanned.ToString() + "&request=" + filter.ShowRequested.ToString() + "&real=" + filter.ShowRealized.ToString();

            if (!string.IsNullOrWhiteSpace(filter.DepartmentCode))
            {
                url += "&departmentCode=" + filter.DepartmentCode;
            }

            if (!string.IsNullOrWhiteSpace(filter.PositionCode))
            {
                url += "&positionCode=" + filter.PositionCode;
            }

            if (!string.IsNullOrWhiteSpace(filter.Level))
            {
                url += "&level=" + filter.Level;
            }

            RestRequestParameter restReqParam = new RestRequestParameter(url,
                                                   HttpMethod.Get, null, null, "message", authenticationHeaderParams);

            RestServiceCallResponse restServiceCallResponse = await client.CallRestServiceAsync<List<LeavePlanSchedulerModel>>(restReqParam);
            List<LeavePlanSchedulerModel> resultObject = (List<LeavePlanSchedulerModel>)restServiceCallResponse.ResultObject;

            // The API returns the full list, and paging, sorting and filtering for the grid are
            // applied here in memory.
            DataSourceResult result = await resultObject.ToDataSourceResultAsync(request);
            return Json(result);
        }

        /// <summary>
        /// Saves every uploaded file under App_Data in the content root. Each name gets a prefix of
        /// a new GUID in "N" format (32 hex digits), so two uploads with the same name never
        /// overwrite each other.
        /// </summary>
        public async Task<ActionResult> UploadDocument(IEnumerable<IFormFile> files)
        {
            if (files != null)
            {
                foreach (IFormFile file in files)
                {
                    var contentDisposition = System.Net.Http.Headers.ContentDispositionHeaderValue.Parse(file.ContentDisposition);
                    // The surrounding quotes are trimmed, and GetFileName drops any directory part
                    // of the name the client sent, keeping only the last segment.
                    var filename = System.IO.Path.GetFileName(contentDisposition.FileName.ToString().Trim('"'));
                    var physicalPath = Path.Combine(_hostingEnvironment.ContentRootPath, "App_Data", Guid.NewGuid().ToString("N") + "_" + filename);
                    // This creates App_Data when it is missing and does nothing when it already
                    // exists.
                    Directory.CreateDirectory(Path.GetDirectoryName(physicalPath));
                    using (var fileStream = new FileStream(physicalPath, FileMode.Create))
                    {
                        await file.CopyToAsync(fileStream);
                    }
                }
            }
            // An empty body is returned whether or not any files were sent.
            return Content("");
        }

        /// <summary>
        /// The page model starts with only the employee id in LeaveDetail, plus the summary loaded
        /// through GetAbsenteeSummaryAsync.
        /// </summary>
        public async Task<IActionResult> MyTeamMember(int employeeId)
        {
            WebApiTestUtils test = new WebApiTestUtils();
            var authenticationHeaderParams = new WebApiTestUtils().GetAuthenticationHeaderParams(HttpContext.Session);

            MyTeamMemberAbsenteeDTO model = new MyTeamMemberAbsenteeDTO()
            {
                LeaveDetail = new LeaveDetailDTO()
                {
                    EmployeeId = employeeId
                },
                AbsenteeSummary = await GetAbsenteeSummaryAsync(authenticationHeaderParams, employeeId)
            };
            return View(model);
        }

        public async Task<IActionResult> _GetMyTeamMember([DataSourceRequest] DataSourceRequest request, int employeeId, string filter)
        {
            var test = new WebApiTestUtils();
            var authenticationHeaderParams = test.GetAuthenticationHeaderParams(HttpContext.Session);

            // employeeId travels as a query value. SetParametersWithPaging combines it with the
            // grid request and the filter text into the GET parameters.
            Dictionary<string, List<string>> queriesString = new Dictionary<string, List<string>>()
            {
                { "employeeId", new List<string>{ employeeId.ToString()} }
            };

            RestRequestParameter restReqParam = new RestRequestParameter(TestConstants.WebApiURL + "/api/v1/leaves/myteam_member",
                                                   HttpMethod.Get, SetParametersWithPaging(request, queriesString, filter), null, "message", authenticationHeaderParams);

            var restServiceCallResponse = await client.CallRestServiceAsync<PagedResultDto<LeaveDetailDTO>>(restReqParam);
            // The API result is already a single page, so the converter maps it to the grid format
            // without paging again.
            var resultObject = (IPagedResult<LeaveDetailDTO>)restServiceCallResponse.ResultObject;

            DataSourceResult result = _pagedResultToDataSourceResultConverter.ConvertToDataSourceResult(resultObject, request);
            return Json(result);
        }

        private async Task<AbsenteeSummaryDTO> GetAbsenteeSummaryAsync(Dictionary<string, List<string>> authenticationHeaderParams, int employeeId)
        {
            RestRequestParameter restReqParamSummary = new RestRequestParameter(TestConstants.WebApiURL + "/api/v1/leaves/summary?employeeId=" + employeeId.ToString(),
                                                   HttpMethod.Get, null, null, "message", authenticationHeaderParams);

            RestServiceCallResponse responseSummary = await client.CallRestServiceAsync<AbsenteeSummaryDTO>(restReqParamSummary);
            AbsenteeSummaryDTO summary = new AbsenteeSummaryDTO();

            // When the call fails, the new empty AbsenteeSummaryDTO created above is returned
            // instead of the API result.
            if (responseSummary.HasSucceeded)
            {
                summary = (AbsenteeSummaryDTO)responseSummary.ResultObject;
            }

            return summary;
        }

        /// <summary>
        /// The GET form only needs the filter data; the request itself is sent by the POST
        /// overload.
        /// </summary>
        public async Task<IActionResult> AddForMyTeam()
        {
            var model = new LeaveAddForMyTeamRootDTO();

            var test = new WebApiTestUtils();
            var authenticationHeaderParams = test.GetAuthenticationHeaderParams(HttpContext.Session);

            RestRequestParameter restReqParamMyTeamAbsenteeRequestFilter = new RestRequestParameter(TestConstants.WebApiURL + "/api/v1/leaves/myteam_absentee_request_filter_data",
                                                    HttpMethod.Get, null, null, "message", authenticationHeaderParams);

            var resposeMyTeamAbsenteeRequestFilter = await client.CallRestServiceAsync<MyTeamAbsenteeRequestFilterDTO>(restReqParamMyTeamAbsenteeRequestFilter);
            model.MyTeamAbsenteeRequestFilter = (MyTeamAbsenteeRequestFilterDTO)resposeMyTeamAbsenteeRequestFilter.ResultObject;

            return View(model);
        }

        [HttpPost]
        public async Task<IActionResult> AddForMyTeam(LeaveRootDTO dto)
        {
            // A TypeId of 0 is replaced with 1 before sending.
            if (dto.TypeId == 0)
            {
                dto.TypeId = 1;
            }

            // Any positive hour or minute count sets Duration to 0. For example, RequestedHours 2
            // sends Duration 0 alongside the two hours.
            if ((dto.LeaveDTO.RequestedHours > 0 && dto.LeaveDTO.RequestedHours != null)
                || (dto.LeaveDTO.RequestedMinute > 0 && dto.LeaveDTO.RequestedMinute != null))
            {
                dto.LeaveDTO.Duration = 0;
            }


            var test = new WebApiTestUtils();
            var authenticationHeaderParams = test.GetAuthenticationHeaderParams(HttpContext.Session);

            var json = await Task.Run(() => JsonConvert.SerializeObject(dto));
            var content = new StringContent(json, Encoding.UTF8, "application/json");

            RestRequestParameter restReqParamPost = new RestRequestParameter(
                TestConstants.WebApiURL + "/api/v1/leaves/myteam_add",
                HttpMethod.Post, null, content, "message", authenticationHeaderParams);

            RestServiceCallResponse response = await client.CallRestServiceAsync<StatusCodeResult>(restReqParamPost);

            ViewBag.SelectedTabIndex = 1;
            // Success here requires 201 Created, not the 200 OK used by the update actions.
            if (response.HasSucceeded && response.ResponseHttpStatus == HttpStatusCode.Created)
            {
                AddSuccessNotification(_localizer.Get("OperationSuccessful"));
                // Both outcomes redirect to tab 1 of the list.
                return RedirectToAction("List", "Leave", new { selectedTabIndex = 1 });
            }

            AddErrorNotification(_localizer.Get("ErrorOnAbsenceRequest") + response.Error?.Message);
            return RedirectToAction("List", "Leave", new { selectedTabIndex = 1 });
        }

        public IActionResult MaxControlWarning(int tabIndex = 0)
        {
            ViewBag.tabIndex = tabIndex;
            return View();
        }

        public async Task<JsonResult> MyTeamMemberLookUp(string text, int? employeeId)
        {
            // Null text becomes "" and a null id becomes 0, and both are then used as path
            // segments. For example, no arguments give ".../myteam_member_employee/0/".
            text = text == null ? "" : text;
            employeeId = employeeId == null ? 0 : employeeId;

            var test = new WebApiTestUtils();
            var authenticationHeaderParams = test.GetAuthenticationHeaderParams(HttpContext.Session);

            RestRequestParameter restReqParam = new RestRequestParameter(TestConstants.WebApiURL + "/api/v1/employees/myteam_member_employee/" + employeeId + "/" + text,
                                                   HttpMethod.Get, null, null, "message", authenticationHeaderParams);


            RestServiceCallResponse restServiceCallResponse = await client.CallRestServiceAsync<PagedResultDto<EmployeePositionHistoryDTO>>(restReqParam);
            var items = new List<EmployeePositionHistoryDTO>();

            // Only the Items of the paged result are returned, as a plain JSON array.
            foreach (var item in ((PagedResultDto<EmployeePositionHistoryDTO>)restServiceCallResponse.ResultObject).Items)
            {
                items.Add(item);
            }

            return Json(items);
        }

        public async Task<JsonResult> GetApprovalStatusForAbsence(int employeeId, int processTypeId)
        {
            var test = new WebApiTestUtils();
            var authenticationHeaderParams = test.GetAuthenticationHeaderParams(HttpContext.Session);

            // The route placeholder is replaced with the id. employeeId 15 and processTypeId 3
            // give "/api/v1/employees/15/approvals/3/approval_status".
            RestRequestParameter restReqParamPost = new RestRequestParameter(TestConstants.WebApiURL + "/" + "api/v1/employees/{employeeId:int}/approvals".Replace("{employeeId:int}", employeeId.ToString()) + "/" + processTypeId + "/approval_status",
                                                   HttpMethod.Get, null, null, "message", authenticationHeaderParams);

            RestServiceCallResponse restServiceCallResponse = await client.CallRestServiceAsync<string>(restReqParamPost);
            var approvalStatus = (string)restServiceCallResponse.ResultObject;
            // Every double quote is removed from the returned text before it is sent back as JSON.
            approvalStatus = approvalStatus.Replace("\"", "");
            return Json(approvalStatus);
        }

        #region Common

        public async Task<IActionResult> ExportExcelForMyTeam(int selectedLevelValue)
        {
            var test = new WebApiTestUtils();
            var authenticationHeaderParams = test.GetAuthenticationHeaderParams(HttpContext.Session);

            var response = await MyTeamRemainingLeaveDetails(authenticationHeaderParams);

            // A value of 0 means all levels. -1 is matched literally. Any other value is taken
            // relative to the current user's level: with CurrentUserLevel 2 and selectedLevelValue
            // 1, only rows with Level 3 are kept.
            if (selectedLevelValue != 0)
            {
                if (selectedLevelValue != -1)
                {
                    selectedLevelValue = selectedLevelValue + response.CurrentUserLevel;
                }

                response.B2ECalculatedAbsentees = response.B2ECalculatedAbsentees.Where(o => o.Level == selectedLevelValue).ToList();
            }

            using (var memoryStream = new MemoryStream())
            {
                IWorkbook workbook = new XSSFWorkbook();
                ISheet excelSheet = workbook.CreateSheet(_localizer.Get("Leave"));

                // Row 0 holds the localized headers, and data rows start at 1 through count.
                IRow row = excelSheet.CreateRow(0);

                row.CreateCell(0).SetCellValue(_localizer.Get("NameSurname"));
                row.CreateCell(1).SetCellValue(_localizer.Get("PositionName"));
                row.CreateCell(2).SetCellValue(_localizer.Get("DeservedDays"));
                row.CreateCell(3).SetCellValue(_localizer.Get("UsedDays"));
                row.CreateCell(4).SetCellValue(_localizer.Get("RemainingDays"));

                int count = 1;

                foreach (var item in response.B2ECalculatedAbsentees)
                {
                    row = excelSheet.CreateRow(count);

                    row.CreateCell(0).SetCellValue(item.Description);
                    row.CreateCell(1).SetCellValue(item.PositionName);
                    // Numbers are written as "N2" text in the current culture, so the cells hold
                    // strings such as "12.50" rather than numeric values.
                    row.CreateCell(2).SetCellValue(item.DeservedDays.ToString("N2"));
                    row.CreateCell(3).SetCellValue(item.UsedDays.ToString("N2"));
                    row.CreateCell(4).SetCellValue(item.RemainingDays.ToString("N2"));
                    count++;
                }

                memoryStream.Position = 0;
                workbook.Write(memoryStream);
                // ToArray copies the whole buffer regardless of Position, so the full workbook is
                // returned.
                return File(memoryStream.ToArray(), @"application/vnd.openxmlformats-officedocument.spreadsheetml.sheet", _localizer.Get("Leave") + ".xlsx");
            }
        }

        public JsonResult GetMyTeamFilterLeaveStates()
        {
            // "-1" stands for showing all states. The other values are the LeaveStateEnum members
            // as integer strings, paired with translated labels.
            var list = new List<SelectListItemDTO>()
            {
                new SelectListItemDTO("-1", LLanguageResource.Translate("ShowAll")),
                new SelectListItemDTO(((int)LeaveStateEnum.Requested).ToString(), LLanguageResource.Translate("RequestedOnes")),
                new SelectListItemDTO(((int)LeaveStateEnum.Approved).ToString(), LLanguageResource.Translate("ApprovedOnes")),
                new SelectListItemDTO(((int)LeaveStateEnum.Used).ToString(), LLanguageResource.Translate("UsedOnes")),
                new SelectListItemDTO(((int)LeaveStateEnum.UsedApproved).ToString(), LLanguageResource.Translate("UsedApprovedOnes")),
                new SelectListItemDTO(((int)LeaveStateEnum.Rejected).ToString(), LLanguageResource.Translate("RejectedOnes")),
                new SelectListItemDTO(((int)LeaveStateEnum.Cancelled).ToString(), LLanguageResource.Translate("CancelledOnes")),
                new SelectListItemDTO(((int)LeaveStateEnum.CancelledApproved).ToString(), LLanguageResource.Translate("CancelledApprovedOnes")),
            };

            return Json(list);
        }

        #endregion
    }
}
