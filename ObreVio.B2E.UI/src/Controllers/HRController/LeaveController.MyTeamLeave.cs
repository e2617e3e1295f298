/*
 * Actions that feed the team leave grid and the team leave scheduler. Each one sends an
 * authenticated GET to the web API, converts the result into a Kendo DataSourceResult and returns
 * it through the base Json override. That override encrypts any marked properties before the
 * response is written.
 */
using Kendo.Mvc;
using Kendo.Mvc.Extensions;
using Kendo.Mvc.UI;
using ObreVio.Services.Client;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;
using ObreVio.B2E.UI.Helpers;
using ObreVio.Objects;
using ObreVio.Objects.Domain;
using ObreVio.Objects.Domain.Absentee;
using ObreVio.Objects.Enums;
using ObreVio.Objects.UI;
using ObreVio.Resources;
using Newtonsoft.Json;
using ObreVio.Objects.Attributes;

namespace ObreVio.B2E.UI.Controllers.HRController
{
    public partial class LeaveController : LHrController
    {
        public async Task<IActionResult> GetMyTeamLeave([DataSourceRequest] DataSourceRequest request, int employeeId, string filter)
        {
            var webapiTest = new WebApiTestUtils();
            var headerWithAddonPathParameter = webapiTest.GetAuthenticationHeaderParams(HttpContext.Session);
            var parameters = new Dictionary<string, List<string>>
            {
                { "employeeId", new List<string>{employeeId.ToString()}}
            };
            // The employee id is merged with the grid's paging, sort, group and filter parameters,
            // so the web API returns only the requested page along with a total count.
            var leaveRequest2 = new RestRequestParameter(TestConstants.WebApiURL + "/api/v1/leaves/myteam_member"
                                                    , HttpMethod.Get, SetParametersWithPaging(request, parameters, filter),
                                                    authenticationHeaderParameters: headerWithAddonPathParameter);
            var serviceCallResponse = await client.CallRestServiceAsync<PagedResultDto<LeaveDetailDTO>>(leaveRequest2);

            var realResult = (IPagedResult<LeaveDetailDTO>)serviceCallResponse.ResultObject;
            // The paged result is shaped into what the Kendo grid expects for the request's page.
            var resultResult = _pagedResultToDataSourceResultConverter.ConvertToDataSourceResult(realResult, request);
            return Json(resultResult);
        }

        public async Task<IActionResult> GetMyTeamLeaveSchedulerData([DataSourceRequest] DataSourceRequest request, int employeeId, bool searchPassive, int level, bool showPlanned, bool showRequested, bool showRealized)
        {
            var webapiTest = new WebApiTestUtils();
            var headerWithAddonPathParameter = webapiTest.GetAuthenticationHeaderParams(HttpContext.Session);
            // The query string is built by concatenation; the bool values are written as "True" or
            // "False".
            var leaveRequest2 = new RestRequestParameter(TestConstants.WebApiURL + "/api/v1/leaves/myteam_scheduler_data?employeeId=" +
                employeeId + "&searchPassive=" + searchPassive + "&level=" + level + "&plan=" + showPlanned + "&request=" + showRequested + "&real=" + showRealized
                                                    , HttpMethod.Get, null, authenticationHeaderParameters: headerWithAddonPathParameter);
            var serviceCallResponse = await client.CallRestServiceAsync<List<LeavePlanSchedulerModel>>(leaveRequest2);

            var realResult = (List<LeavePlanSchedulerModel>)serviceCallResponse.ResultObject;
            // The full list is returned by the web API, and Kendo then applies the request's
            // paging, sorting and filtering in memory.
            var resultResult = await realResult.ToDataSourceResultAsync(request);
            return Json(resultResult);
        }
    }
}
