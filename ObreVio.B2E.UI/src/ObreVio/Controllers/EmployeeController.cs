/*
 * Forwards requests from signed-in users to a REST web API and reshapes the replies for views and
 * Kendo grids. Each action builds authentication header parameters from the current session and
 * packs the URL, HTTP method, query values, body and those headers into a RestRequestParameter. It
 * then awaits the shared client and casts the ResultObject to the expected DTO. The summary action
 * also adjusts tab visibility flags on the returned settings before it renders a partial view. The
 * team actions wrap the paged reply in a DataSourceResult.
 */
using Kendo.Mvc.UI;
using ObreVio.Lib.Extensions;
using ObreVio.Services.Client;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using ObreVio.B2E.UI.Controllers.HRController;
using ObreVio.Objects.Domain.B2E;
using ObreVio.Objects.Domain.Education;
using ObreVio.Objects.Domain.Employee;
using ObreVio.Objects.UI;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.Localization;
using Microsoft.Extensions.Logging;
using Newtonsoft.Json;

namespace ObreVio.Controllers
{
    [Authorize]
    public class EmployeeController : LHrController
    {
        public EmployeeController(ILogger<EmployeeController> logger) : base(logger)
        {
            // Every action sends its request through this client, which is created once for each
            // controller instance.
            client = new RestServiceClient();
        }
        public async Task<IActionResult> EmployeeSummaryDisplay(int employeeId)
        {
            var webApiTestUtils = new WebApiTestUtils();
            var authenticationHeaderParams = webApiTestUtils.GetAuthenticationHeaderParams(HttpContext.Session);

            // The route placeholder is replaced as plain text, so employeeId 42 gives
            // ".../api/v1/employees/42/summaryDisplay"; no query values or body are sent.
            var requestParameter = new RestRequestParameter(TestConstants.WebApiURL + "/" + "api/v1/employees/{employeeId:int}/summaryDisplay" .Replace("{employeeId:int}", employeeId.ToString()), HttpMethod.Get, null, null, "message", authenticationHeaderParams);
            var serviceCall_response = await client.CallRestServiceAsync<B2EEmployeeSummaryRootDTO>(requestParameter);
            // If ResultObject is null, model is null; the visibility step then returns at once and
            // the partial view receives null.
            var model = (B2EEmployeeSummaryRootDTO)serviceCall_response.ResultObject;

            // The flags are changed in place on the same model instance that is passed to the
            // view.
            SetEmployeeSummaryVisibilities(model);

            return PartialView(model);

        }

        /// <summary>
        /// Changes flags on model.Settings in place, with the general, educational and duty tabs
        /// handled independently. A missing model, settings or summary leaves everything unchanged,
        /// and a tab that is null or already hidden is skipped.
        /// </summary>
        private void SetEmployeeSummaryVisibilities(B2EEmployeeSummaryRootDTO model)
        {
            if (model == null || model.Settings == null || model.Summary == null)
            {
                return;
            }

            var settings = model.Settings;
            var summary = model.Summary;

            var generalInfoTab = settings.GeneralInfoTab;

            if (generalInfoTab != null && generalInfoTab.IsVisible)
            {
                // The communication section is shown when at least one field is both enabled in
                // settings and present in the summary. For example, Internal1 enabled but
                // unassigned and WorkGSM enabled and assigned gives true. Text fields count as
                // present when NotAssigned returns false, and the date counts when it has a value.
                if (
                    (generalInfoTab.Internal1 && !summary.Internal1.NotAssigned()) ||
                    (generalInfoTab.WorkGSM && !summary.WorkGSM.NotAssigned()) ||
                    (generalInfoTab.StructureEntranceDate && summary.StructureEntranceDate.HasValue) ||
                    (generalInfoTab.Department && !summary.DepartmentName.NotAssigned()) ||
                    (generalInfoTab.Unit && !summary.UnitName.NotAssigned()) ||
                    (generalInfoTab.Supervisor && !summary.SupervisorNameSurname.NotAssigned())
                )
                {
                    generalInfoTab.IsCommunicationTabVisible = true;
                }
                else
                {
                    generalInfoTab.IsCommunicationTabVisible = false;
                }
            }

            var educationalInfoTab = settings.EducationalInfoTab;

            if (educationalInfoTab != null && educationalInfoTab.IsVisible)
            {
                // Only the setting flags are checked here, not the summary data; a single enabled
                // field keeps the tab visible, and all seven disabled hides it.
                if (
                    (!educationalInfoTab.GraduatedEducationLevelDisplay &&
                     !educationalInfoTab.FirstUniversity && 
                     !educationalInfoTab.SecondUniversity && 
                     !educationalInfoTab.ThirdUniversity && 
                     !educationalInfoTab.Master && 
                     !educationalInfoTab.Doctorate && 
                     !educationalInfoTab.Language)
                )
                {
                    educationalInfoTab.IsVisible = false;
                }
            }

            var dutyInfoTab = settings.DutyInfoTab;

            if (dutyInfoTab != null && dutyInfoTab.IsVisible)
            {
                // Same rule as the educational tab: the tab is hidden only when all four duty
                // columns are disabled.
                if (
                    (!dutyInfoTab.CompanyName &&
                     !dutyInfoTab.DateRange && 
                     !dutyInfoTab.DepartmentName && 
                     !dutyInfoTab.PositionName)
                )
                {
                    dutyInfoTab.IsVisible = false;
                }
            }
        }

        public async Task<JsonResult> EmployeeLookUp()
        {
            var webApiTestUtils = new WebApiTestUtils();
            var authenticationHeaderParams = webApiTestUtils.GetAuthenticationHeaderParams(HttpContext.Session);
            // The dictionary passes limit with the value 1000 alongside the URL.
            var requestParameter = new RestRequestParameter(TestConstants.WebApiURL + "/api/v1/employees/full_name", HttpMethod.Get, new Dictionary<string, List<string>>() {
                    { "limit", new List<string>(){ "1000" } }
                }, null, "message", authenticationHeaderParams);
            var serviceCall_response = await client.CallRestServiceAsync<PagedResultDto<EmployeeFullNameDTO>>(requestParameter);
            // Only the items are sent back as a JSON array; the paging information in the response
            // is dropped.
            var employeeList = ((ListResultDto<EmployeeFullNameDTO>)serviceCall_response.ResultObject).Items.ToList();
            return Json(employeeList);
        }

        public async Task<IActionResult> GetMyTeamWithOrganizationalInfo([DataSourceRequest] DataSourceRequest request)
        {
            var webApiTestUtils = new WebApiTestUtils();
            // A default filter is built and serialized as the request content, so this action
            // always sends the same filter.
            var filter = new EducationSubRequestFilterDTO();
            var authenticationHeaderParams = webApiTestUtils.GetAuthenticationHeaderParams(HttpContext.Session);
            var serializedObj = await Task.Run(() => JsonConvert.SerializeObject(filter));
            var postContent = new System.Net.Http.StringContent(serializedObj, System.Text.Encoding.UTF8, "application/json");
            var requestParameter = new RestRequestParameter(TestConstants.WebApiURL + "/api/v1/employees/myteam_member_with_organizational_info", HttpMethod.Get, null, postContent, "message", authenticationHeaderParams);
            var serviceCall_response = await client.CallRestServiceAsync<PagedResultDto<EmployeeDepartmentPositionDTO>>(requestParameter);
            var employeeList = (IPagedResult<EmployeeDepartmentPositionDTO>)serviceCall_response.ResultObject;
            // A Kendo grid reads rows from Data and uses Total for paging.
            var dsResult = new DataSourceResult()
            {
                Data = employeeList.Items,
                Total = employeeList.TotalCount,
            };

            return Json(dsResult);
        }

        [HttpPost]
        public async Task<IActionResult> FilterMyTeamWithOrganizationalInfo([DataSourceRequest] DataSourceRequest request, [FromBody] EducationSubRequestFilterDTO filter)
        {
            var webApiTestUtils = new WebApiTestUtils();
            // A missing JSON body falls back to a default filter, so serialization always has an
            // object to write.
            if (filter == null)
            {
                filter = new EducationSubRequestFilterDTO();
            }

            var authenticationHeaderParams = webApiTestUtils.GetAuthenticationHeaderParams(HttpContext.Session);
            var serializedObj = await Task.Run(() => JsonConvert.SerializeObject(filter));
            var postContent = new System.Net.Http.StringContent(serializedObj, System.Text.Encoding.UTF8, "application/json");
            // This targets the same endpoint as GetMyTeamWithOrganizationalInfo; only the
            // serialized filter content differs.
            var requestParameter = new RestRequestParameter(TestConstants.WebApiURL + "/api/v1/employees/myteam_member_with_organizational_info", HttpMethod.Get, null, postContent, "message", authenticationHeaderParams);
            var serviceCall_response = await client.CallRestServiceAsync<PagedResultDto<EmployeeDepartmentPositionDTO>>(requestParameter);
            var employeeList = (IPagedResult<EmployeeDepartmentPositionDTO>)serviceCall_response.ResultObject;
            var dsResult = new DataSourceResult()
            {
                Data = employeeList.Items,
                Total = employeeList.TotalCount,
            };

            return Json(dsResult);
        }
    }
}
