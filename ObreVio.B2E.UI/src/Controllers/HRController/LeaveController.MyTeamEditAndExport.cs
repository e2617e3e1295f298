/*
 * Serves a manager's team leave screens. It loads one leave from the web API for editing and sends
 * the edited leave back with PUT. It also exports the team's remaining leave balances to an Excel
 * workbook and feeds filtered leave data to a Kendo scheduler. Every action builds authentication
 * headers from the session through WebApiTestUtils and calls the API through the shared client.
 * MyTeamEdit copies AbsenceTypeId and EmployeeId into Temp fields, and SaveEdit uses them to
 * restore those ids when the posted form leaves them empty.
 */
using Kendo.Mvc.Extensions;
using Kendo.Mvc.UI;
using ObreVio.Services.Client;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using ObreVio.Objects.Attributes;
using ObreVio.Objects.Domain.Absentee;
using ObreVio.Objects.Enums;
using ObreVio.Resources;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Newtonsoft.Json;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;

namespace ObreVio.B2E.UI.Controllers.HRController
{
    public partial class LeaveController : LHrController
    {



        public async Task<IActionResult> MyTeamEdit(int leaveId, byte state, string actionText)
        {
            var wth = new WebApiTestUtils();

            var headerParams = wth.GetAuthenticationHeaderParams(HttpContext.Session);
            var requestParameter = new RestRequestParameter($"{TestConstants.WebApiURL}/api/v1/leaves/{leaveId}", HttpMethod.Get, null, null, "message", headerParams);
            RestServiceCallResponse response = await client.CallRestServiceAsync<LeaveDTO>(requestParameter);

            LeaveDTO leave = (LeaveDTO)response.ResultObject;
            leave.AbsenceTypeIdTemp = leave.AbsenceTypeId;
            leave.EmployeeIdTemp = leave.EmployeeId;

            // If either realisation date is missing, all realised values start as the requested
            // ones, so the edit form opens pre-filled with what was requested.
            if (!leave.RealisationBeginDate.HasValue || !leave.RealisationBackToWorkDate.HasValue)
            {
                leave.RealisationBeginDate = leave.BeginDate;
                leave.RealisationBackToWorkDate = leave.BackToWorkDate;
                leave.RealisationDays = leave.RequestedDays;
                leave.RealisationHours = leave.RequestedHours;
                leave.RealMinute = leave.RequestedMinute;
                leave.RealisationDurationType = leave.RequestedDurationType;
                leave.RealBeginTime = leave.RequestBeginTime;
                leave.RealEndTime = leave.RequestEndTime;
               
            }
            else
            {
                // With both dates present, the duration type comes from the stored amounts. Any
                // positive day count means Day, so 0 days with 4 hours gives Hour.
                if (leave.RealisationDays > 0)
                {
                    leave.RealisationDurationType = _localizer.Get("Day");
                }                
                else
                {
                    leave.RealisationDurationType = _localizer.Get("Hour");
                }
            }


            // The view name joins actionText and the numeric state. For example, "Approve" with
            // state 2 selects view "MyTeamApprove2", which must exist.
            return View("MyTeam" + actionText + state.ToString(), response.ResultObject);
        }

        public async Task<IActionResult> SaveEdit(LeaveDTO dto, int tabIndex)
        {
            // A Temp value is restored only when the posted id is empty (null or 0) and the Temp
            // field actually holds a value.
            if (dto.AbsenceTypeId == null && dto.AbsenceTypeIdTemp != null)
            {
                dto.AbsenceTypeId = dto.AbsenceTypeIdTemp;
            }

            if (dto.EmployeeId == 0 &&  dto.EmployeeIdTemp != 0)
            {
                dto.EmployeeId = dto.EmployeeIdTemp;
            }

            var wth = new WebApiTestUtils();

            var headerParams = wth.GetAuthenticationHeaderParams(HttpContext.Session);
            string jsonString = await Task.Run(() => JsonConvert.SerializeObject(dto));
            var content = new StringContent(jsonString, Encoding.UTF8, "application/json");
            var requestParameter = new RestRequestParameter($"{TestConstants.WebApiURL}/api/v1/leaves/{dto.LeaveId}", HttpMethod.Put, null, content, "message", headerParams);
            RestServiceCallResponse response = await client.CallRestServiceAsync<StatusCodeResult>(requestParameter);

            // Success needs both HasSucceeded and exactly 200. Any other status, such as 204,
            // takes the error branch.
            if (response.HasSucceeded && response.ResponseHttpStatus == HttpStatusCode.OK)
            {
                AddSuccessNotification(_localizer.Get("OperationSuccessful"));

                // Both branches return to the same List tab, and only the notification differs.
                return RedirectToAction("List", "Leave", new { selectedTabIndex = tabIndex });

            }
            else
            {
                // The API error message, when present, is appended to the localized text.
                // Otherwise only the localized text is shown.
                AddErrorNotification(_localizer.Get("ErrorDuringOperation") + response.Error?.Message);

                return RedirectToAction("List", "Leave", new { selectedTabIndex = tabIndex });
            }
        }

        public async Task<IActionResult> Export(int selectedLevelValue)
        {
            var wth = new WebApiTestUtils();

            var headerParams = wth.GetAuthenticationHeaderParams(HttpContext.Session);
            MyTeamRemainingLeaveRootDTO model = await MyTeamRemainingLeaveDetails(headerParams);
            // 0 keeps every row and -1 filters on level -1 as given. Other values are relative to
            // the current user's level: 2 with CurrentUserLevel 3 keeps only rows with Level 5.
            if (selectedLevelValue != 0)
            {
                if(selectedLevelValue != -1)
                {
                    selectedLevelValue = selectedLevelValue + model.CurrentUserLevel;
                }
                model.B2ECalculatedAbsentees = model.B2ECalculatedAbsentees.Where(m => m.Level == selectedLevelValue).ToList();
            }

            using (MemoryStream stream = new MemoryStream())
            {
                IWorkbook workbook = new XSSFWorkbook();
                ISheet sheet = workbook.CreateSheet(_localizer.Get("Leave"));
                // Row 0 holds the localized headers, and data rows start at index 1 in the same
                // column order.
                IRow row = sheet.CreateRow(0);
                row.CreateCell(0).SetCellValue(_localizer.Get("NameSurname"));
                row.CreateCell(1).SetCellValue(_localizer.Get("PositionName"));
                row.CreateCell(2).SetCellValue(_localizer.Get("DeservedDays"));
                row.CreateCell(3).SetCellValue(_localizer.Get("UsedDays"));
                row.CreateCell(4).SetCellValue(_localizer.Get("RemainingDays"));

                int rowIndex = 1;
                foreach (MyTeamRemainingLeaveDTO item in model.B2ECalculatedAbsentees)
                {
                    row = sheet.CreateRow(rowIndex);
                    row.CreateCell(0).SetCellValue(item.Description);
                    row.CreateCell(1).SetCellValue(item.PositionName);
                    // Numbers are written as text with two decimals in the current culture's
                    // format, so 12.5 becomes "12.50" in an en-US culture, and the cells are not
                    // numeric.
                    row.CreateCell(2).SetCellValue(item.DeservedDays.ToString("N2"));
                    row.CreateCell(3).SetCellValue(item.UsedDays.ToString("N2"));
                    row.CreateCell(4).SetCellValue(item.RemainingDays.ToString("N2"));
                    rowIndex ++;
                }
                stream.Position = 0;
                workbook.Write(stream);

                // The workbook is sent as an .xlsx download named after the localized "Leave"
                // text.
                return File(stream.ToArray(), "application/vnd.openxmlformats-officedocument.spreadsheetml.sheet", _localizer.Get("Leave") + ".xlsx");
            }
        }

        public async Task<IActionResult> MyTeamScheduler_Read([DataSourceRequest] DataSourceRequest request, LeavePlanSchedulerFilterModel filter)
        {
            var wth = new WebApiTestUtils();

            var headerParams = wth.GetAuthenticationHeaderParams(HttpContext.Session);
            // The boolean flags are interpolated with ToString, so they appear as "True" or
            // "False" in the query.
            string url = $"{TestConstants.WebApiURL}/api/v1/leaves/myteam_scheduler_data?employeeId={filter.EmployeeId}&searchPassive={filter.SearchPassive}&plan={filter.ShowPlanned}&request={filter.ShowRequested}&real={filter.ShowRealized}";

            // Each optional filter is appended only when it is not blank, and its value is
            // URI-escaped.
            if (!string.IsNullOrWhiteSpace(filter.DepartmentCode))
            {
                url = url + "&departmentCode=" + Uri.EscapeDataString(filter.DepartmentCode);
            }

            if (!string.IsNullOrWhiteSpace(filter.PositionCode))
            {
                url = url + "&positionCode=" + Uri.EscapeDataString(filter.PositionCode);
            }

            if (!string.IsNullOrWhiteSpace(filter.Level))
            {
                url = url + "&level=" + Uri.EscapeDataString(filter.Level);
            }

            var requestParameter = new RestRequestParameter(url, HttpMethod.Get, null, null, "message", headerParams);
            RestServiceCallResponse response = await client.CallRestServiceAsync<List<LeavePlanSchedulerModel>>(requestParameter);
            List<LeavePlanSchedulerModel> schedulerData = (List<LeavePlanSchedulerModel>)response.ResultObject;

            // Kendo applies the paging, sorting and filtering in the request to the list that was
            // already loaded, in memory.
            DataSourceResult result = await schedulerData.ToDataSourceResultAsync(request);

            return Json(result);
        }
    }
}
