/*
 * Serves the leave screens by passing their requests on to a leave Web API and returning JSON to
 * the browser. Each action builds authentication header parameters from the session and wraps the
 * URL, HTTP method, query parameters or JSON body and those headers in a RestRequestParameter. It
 * then awaits client.CallRestServiceAsync and reads response.ResultObject. The grid actions shape
 * that result into a Kendo DataSourceResult, while the validation and create actions return the
 * API's message string.
 */
using Kendo.Mvc;
using Kendo.Mvc.Extensions;
using Kendo.Mvc.UI;
using ObreVio.Services.Client;
using System;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Threading.Tasks;
using ObreVio.Objects;
using ObreVio.Objects.Attributes;
using ObreVio.Objects.Domain.Absentee;
using ObreVio.Objects.UI;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Newtonsoft.Json;

namespace ObreVio.B2E.UI.Controllers.HRController
{

    public partial class LeaveController : LHrController

    {
        /// <summary>
        /// Lists the caller's leave requests for a grid: SetParametersWithPaging turns the Kendo
        /// request and filter text into query parameters, and the converter uses the same request
        /// to build the grid result from the paged API result.
        /// </summary>
        public async Task<IActionResult> MyLeaveRequests([DataSourceRequest] DataSourceRequest request, string filter)
        {
            var headerParams =
                new WebApiTestUtils().GetAuthenticationHeaderParams(HttpContext.Session);

            var param = new RestRequestParameter(TestConstants.WebApiURL + "/api/v1/leaves/mine", HttpMethod.Get,
                SetParametersWithPaging(request, null, filter), null, "message",
                headerParams);

            var response = await client.CallRestServiceAsync<PagedResultDto<LeaveDetailDTO>>(param);
            var dsResult = _pagedResultToDataSourceResultConverter.ConvertToDataSourceResult((IPagedResult<LeaveDetailDTO>)response.ResultObject, request);

            return Json(dsResult);
        }


        public async Task<IActionResult> GetEarnedLeaveBalance([DataSourceRequest] DataSourceRequest request)
        {
            var headerParams =
                new WebApiTestUtils().GetAuthenticationHeaderParams(HttpContext.Session);

            // No query parameters are sent, so the API is not asked to page or filter this list.
            var param = new RestRequestParameter(TestConstants.WebApiURL + "/api/v1/leaves/earnedleave_summaries", HttpMethod.Get, null, null, "message",
                headerParams);

            var response = await client.CallRestServiceAsync<PagedResultDto<EarnedLeaveSummaryDTO>>(param);

            if (response.ResultObject != null)
            { 
                var result = (IPagedResult<EarnedLeaveSummaryDTO>)response.ResultObject;
            
                // The Kendo request's paging, sorting and filtering are applied in memory to the
                // returned items.
                return Json(await result.Items.ToDataSourceResultAsync(request));
            }

            
            // A null result still yields an empty grid result instead of a cast on null.
            return Json(new DataSourceResult());
        }

        public async Task<JsonResult> CheckLeaveValidation(LeaveRootDTO dto)
        {
            // An absence type of 0 or null counts as unset and is taken from AbsenceTypeIdTemp.
            if ((dto.LeaveDTO.AbsenceTypeId == 0) || (dto.LeaveDTO.AbsenceTypeId == null))
            {
                dto.LeaveDTO.AbsenceTypeId = dto.LeaveDTO.AbsenceTypeIdTemp;
            }

            // Null hours or minutes count as 0. If either is positive, Duration is cleared, so
            // RequestedHours 2 with Duration 1 is sent with Duration 0.
            if ((dto.LeaveDTO.RequestedHours ?? 0) > 0 || (dto.LeaveDTO.RequestedMinute ?? 0) > 0)
            {
                dto.LeaveDTO.Duration = 0;
            }


            var headerParams =
                new WebApiTestUtils().GetAuthenticationHeaderParams(HttpContext.Session);

            // Only the inner LeaveDTO is serialized, not the root object.
            string parameterDTO = await Task.Run(() => JsonConvert.SerializeObject(dto.LeaveDTO));
            var content = new StringContent(parameterDTO, System.Text.Encoding.UTF8, "application/json");

            // The JSON body travels as content on a GET request.
            var param = new RestRequestParameter(TestConstants.WebApiURL + "/api/v1/leaves/validate_leave", HttpMethod.Get,
                null,
                content,
                "message",
                headerParams);

            var response = await client.CallRestServiceAsync<string>(param);

            string msg = (string)response.ResultObject;
            // Quote characters are stripped, so a returned "\"OK\"" reaches the browser as OK.
            msg = msg.Replace("\"", "");

            return Json(msg);
        }


        [HttpPost]
        public async Task<JsonResult> CreateLeave(LeaveDTO dto)
        {
            // Falls back to the temp fields the same way CheckLeaveValidation does, and also for
            // EmployeeId when it is 0.
            if ((dto.AbsenceTypeId == 0) || (dto.AbsenceTypeId == null))
            {
                dto.AbsenceTypeId = dto.AbsenceTypeIdTemp;
            }

            if (dto.EmployeeId == 0)
            {
                dto.EmployeeId = dto.EmployeeIdTemp;
            }

            // A planned leave is sent with LeaveId 0.
            if (dto.IsPlan)
            {
                dto.LeaveId = 0;
            }


            if ((dto.RequestedHours ?? 0) > 0 || (dto.RequestedMinute ?? 0) > 0)
            {
                dto.Duration = 0;
            }


            var headerParams =
                new WebApiTestUtils().GetAuthenticationHeaderParams(HttpContext.Session);

            string parameterDTO = await Task.Run(() => JsonConvert.SerializeObject(dto));
            var content = new StringContent(parameterDTO, System.Text.Encoding.UTF8, "application/json");

            // Uses the same validate_leave endpoint, GET-with-body call and quote stripping as
            // CheckLeaveValidation.
            var param = new RestRequestParameter(TestConstants.WebApiURL + "/api/v1/leaves/validate_leave", HttpMethod.Get,
                null,
                content,
                "message",
                headerParams);

            var response = await client.CallRestServiceAsync<string>(param);

            string msg = (string)response.ResultObject;
            msg = msg.Replace("\"", "");

            return Json(msg);
        }

        public async Task<IActionResult> MyTeamMembersLeaveRequests(int leaveState, int level, [DataSourceRequest] DataSourceRequest request, string filter)
        {
            var headerParams =
                new WebApiTestUtils().GetAuthenticationHeaderParams(HttpContext.Session);

            // leaveState and level become path segments, so 1 and 2 give
            // /api/v1/leaves/my_team/1/2.
            var param = new RestRequestParameter(TestConstants.WebApiURL + "/api/v1/leaves/my_team/" + leaveState + "/" + level, HttpMethod.Get,
                SetParametersWithPaging(request, null, filter), null, "message",
                headerParams);

            var response = await client.CallRestServiceAsync<PagedResultDto<LeaveSubEmployeeDTO>>(param);
            var resultObject = (IPagedResult<LeaveSubEmployeeDTO>)response.ResultObject;
            // The items are replaced by DetermineGridActions' output before conversion, so the
            // grid receives that list.
            resultObject.Items = DetermineGridActions(resultObject.Items);
            var dsResult = _pagedResultToDataSourceResultConverter.ConvertToDataSourceResult(resultObject, request);

            return Json(dsResult);
        }
    }
}
