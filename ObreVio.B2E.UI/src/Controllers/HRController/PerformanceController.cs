/*
 * Serves the employee-facing performance pages by turning each request into an authenticated GET
 * against the web API and returning either a view or Kendo grid JSON. Nearly every call is built
 * the same way: authentication header values are read from the session, and a RestRequestParameter
 * is built on TestConstants.WebApiURL and sent through the shared client. The tab actions first
 * choose an interim period, then ask the API whether the "My Team" button tab should show. The
 * grid actions pass Kendo paging and filter values through SetParametersWithPaging. They convert
 * the paged reply into a DataSourceResult. When a call fails, most methods fall back to an empty
 * DTO instead of throwing.
 */
using Kendo.Mvc.UI;
using ObreVio.Services.Client;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;


using ObreVio.B2E.UI.CustomLocalizationServices;
using ObreVio.B2E.UI.Extensions;
using ObreVio.B2E.UI.Helpers;
using ObreVio.B2E.UI.Models;
using ObreVio.Objects.Attributes;
using ObreVio.Objects.Domain.General;
using ObreVio.Objects.Domain.Performance;
using ObreVio.Objects.Enums.Notification;
using ObreVio.Objects.Enums.Performance;
using ObreVio.Objects.UI;
using ObreVio.Objects.UI.ViewData;

using Microsoft.AspNetCore.Mvc;
using Microsoft.Extensions.Logging;

namespace ObreVio.B2E.UI.Controllers.HRController
{
    [LMenuItemName("Performance")]
    [Microsoft.AspNetCore.Authorization.Authorize]
    public partial class PerformanceController : LHrController
    {
        /// <summary>
        /// Sets up the REST client, the localizer and the paged-result converter, which the actions
        /// below rely on for every API call, label and grid response.
        /// </summary>
        public PerformanceController(
            IControllerLocalizerService localizer,
            ILogger<PerformanceController> logger) : base(logger)
        {
            client = new RestServiceClient();
            _localizer = localizer;
            _pagedResultToDataSourceResultConverter = new Converters.PagedResultToDataSourceResultConverter();
        }

        /// <summary>
        /// The title is looked up by the "Performance" key on each read, so it follows the current
        /// localization.
        /// </summary>
        public override string PageTitle => _localizer.Get("Performance");

        public override string IconClass => "logo-graph-stats-ascend";


        /// <summary>
        /// Fetches the performance view data and stores it in the session's view data helper. It
        /// then reloads the tabs by index and writes the helper back with SetViewDataHelper so the
        /// session holds the updated Performance data. On failure it adds a notification made of
        /// the localized prefix plus the API error message. When Error is null the message is just
        /// the prefix, because concatenating null adds nothing.
        /// </summary>
        private async Task ReloadViewData()
        {
            WebApiTestUtils webApiUtils = new WebApiTestUtils();
            var _headerData = webApiUtils.GetAuthenticationHeaderParams(HttpContext.Session);
            var parameter = new RestRequestParameter(TestConstants.WebApiURL + "/api/v1/performance/b2e_view_data", HttpMethod.Get, null, null, "message", _headerData);
            var restResult = await client.CallRestServiceAsync<B2EPerformanceViewData>(parameter);
            if (restResult.HasSucceeded && restResult.ResultObject != null)
            {
                var viewDataHelper = HttpContext.Session.GetViewDataHelper();
                viewDataHelper.ViewData.Performance = restResult.ResultObject as B2EPerformanceViewData;
                viewDataHelper.ReloadTabsByIndex();
                HttpContext.Session.SetViewDataHelper(viewDataHelper);
            }
            else
                AddErrorNotification(_localizer.Get("ErrorDuringOperation") + restResult.Error?.Message);
        }

        /// <summary>
        /// An id of 0 means no period was chosen, so the first active period where the logged-on
        /// employee is evaluator is used. For example, 0 picks that first active period, while 7
        /// loads period 7 by id. SelectedButtonTabIndex is passed through so the view can reopen
        /// the same button tab.
        /// </summary>
        public async Task<IActionResult> WaitingEvaluationOperationsTab(
            int selectedButtonTabIndex = 0,
            int selectedInterimPeriodId = 0)
        {
            PerformanceTabRootDTO model = new PerformanceTabRootDTO { SelectedButtonTabIndex = selectedButtonTabIndex };

            if (selectedInterimPeriodId == 0)
                model.PerformanceInterimPeriod = await GetFirstActivePerformanceInterimPeriodByEvaluatorEmployeeId();
            else
                model.PerformanceInterimPeriod = await GetPerformanceInterimPeriodByInterimPeriodId(selectedInterimPeriodId);

            WebApiTestUtils webApiUtils = new WebApiTestUtils();
            var _headerData = webApiUtils.GetAuthenticationHeaderParams(HttpContext.Session);
            var parameter = new RestRequestParameter(TestConstants.WebApiURL + "/api/v1/performance/is_employee_evaluator_of_any_performance_employee_as_supervisor", HttpMethod.Get, null, null, "message", _headerData);
            var restResult = await client.CallRestServiceAsync<bool>(parameter);
            // If the call fails or returns no value, IsMyTeamButtonTabVisible keeps whatever value
            // PerformanceTabRootDTO starts with, and the view still renders.
            if (restResult.HasSucceeded && restResult.ResultObject != null)
            {
                model.IsMyTeamButtonTabVisible = (bool)restResult.ResultObject;
            }

            return View(model);
        }

        /// <summary>
        /// Mirrors WaitingEvaluationOperationsTab for the target-setter role. A 0 id selects the
        /// first active period where the employee sets targets. The visibility check goes to the
        /// performance_employee_target_group endpoint instead of the performance one.
        /// </summary>
        public async Task<IActionResult> DefineTargetOperationsTab(
            int selectedButtonTabIndex = 0,
            int selectedInterimPeriodId = 0)
        {
            PerformanceTabRootDTO model = new PerformanceTabRootDTO { SelectedButtonTabIndex = selectedButtonTabIndex };

            if (selectedInterimPeriodId == 0)
                model.PerformanceInterimPeriod = await GetFirstActivePerformanceInterimPeriodByTargetSetterEmployeeId();
            else
                model.PerformanceInterimPeriod = await GetPerformanceInterimPeriodByInterimPeriodId(selectedInterimPeriodId);

            WebApiTestUtils webApiUtils = new WebApiTestUtils();
            var _headerData = webApiUtils.GetAuthenticationHeaderParams(HttpContext.Session);
            var parameter = new RestRequestParameter(TestConstants.WebApiURL + "/api/v1/performance_employee_target_group/is_employee_target_setter_of_any_performance_employee_as_supervisor", HttpMethod.Get, null, null, "message", _headerData);
            var restResult = await client.CallRestServiceAsync<bool>(parameter);
            if (restResult.HasSucceeded && restResult.ResultObject != null)
            {
                model.IsMyTeamButtonTabVisible = (bool)restResult.ResultObject;
            }

            return View(model);
        }

        public IActionResult EvaluationResultsTab() => View();

        /// <summary>
        /// Kendo grid read for the employee's own evaluation results. resultData starts as an empty
        /// PagedResultDto, so on a failed call the converter still gets a non-null result and the
        /// grid shows no rows instead of an error.
        /// </summary>
        public async Task<IActionResult> _GetMyEvalutionResults([DataSourceRequest]DataSourceRequest request, string filter)
        {
            IPagedResult<PerformanceEvaluationResultDTO> resultData = new PagedResultDto<PerformanceEvaluationResultDTO>();

            WebApiTestUtils webApiUtils = new WebApiTestUtils();
            var _headerData = webApiUtils.GetAuthenticationHeaderParams(HttpContext.Session);

            // SetParametersWithPaging turns the grid's page, size and sort state plus the
            // free-text filter into query parameters for the API.
            var parameter = new RestRequestParameter(TestConstants.WebApiURL + "/api/v1/performance_employee/my_evaluation_results", HttpMethod.Get, SetParametersWithPaging(request, filter: filter), null, "message", _headerData);
            var restResult = await client.CallRestServiceAsync<PagedResultDto<PerformanceEvaluationResultDTO>>(parameter);
            if (restResult.HasSucceeded && restResult.ResultObject != null)
            {
                resultData = restResult.ResultObject as IPagedResult<PerformanceEvaluationResultDTO>;
            }

            // Passing the original request lets the converter shape the result the way the Kendo
            // grid that asked for it expects.
            var result = _pagedResultToDataSourceResultConverter.ConvertToDataSourceResult<PerformanceEvaluationResultDTO>(resultData, request);

            return Json(result);
        }

        #region B2E View Data

        /// <summary>
        /// Asks for the first active interim period with no role filter. A failed call returns a
        /// freshly constructed, empty PerformanceInterimPeriodDTO instead of null.
        /// </summary>
        private async Task<PerformanceInterimPeriodDTO> GetFirstActivePerformanceInterimPeriod()
        {
            PerformanceInterimPeriodDTO model = new PerformanceInterimPeriodDTO();
            WebApiTestUtils webApiUtils = new WebApiTestUtils();
            var _headerData = webApiUtils.GetAuthenticationHeaderParams(HttpContext.Session);

            var parameter = new RestRequestParameter(TestConstants.WebApiURL + "/api/v1/performance_interim_period/active/first", HttpMethod.Get, null, null, "message", _headerData);
            var restResult = await client.CallRestServiceAsync<PerformanceInterimPeriodDTO>(parameter);
            if (restResult.HasSucceeded && restResult.ResultObject != null)
            {
                model = restResult.ResultObject as PerformanceInterimPeriodDTO;
            }

            return model;
        }

        /// <summary>
        /// Same endpoint as GetFirstActivePerformanceInterimPeriod, narrowed by an
        /// evaluatorEmployeeId query value. That value is the EmployeeId of the logged-on HR detail
        /// stored in the session.
        /// </summary>
        private async Task<PerformanceInterimPeriodDTO> GetFirstActivePerformanceInterimPeriodByEvaluatorEmployeeId()
        {
            PerformanceInterimPeriodDTO model = new PerformanceInterimPeriodDTO();
            WebApiTestUtils webApiUtils = new WebApiTestUtils();
            var _headerData = webApiUtils.GetAuthenticationHeaderParams(HttpContext.Session);

            // Query parameters are passed as a key-to-list dictionary; here each key carries a
            // single value.
            var employeeDict = new Dictionary<string, System.Collections.Generic.List<string>>
            {
                { "evaluatorEmployeeId", new System.Collections.Generic.List<string> { HttpContext.Session.GetLogonHRDetail().EmployeeId.ToString() } }
            };

            var parameter = new RestRequestParameter(TestConstants.WebApiURL + "/api/v1/performance_interim_period/active/first", HttpMethod.Get, employeeDict, null, "message", _headerData);
            var restResult = await client.CallRestServiceAsync<PerformanceInterimPeriodDTO>(parameter);
            if (restResult.HasSucceeded && restResult.ResultObject != null)
            {
                model = restResult.ResultObject as PerformanceInterimPeriodDTO;
            }

            return model;
        }

        /// <summary>
        /// Counterpart of the evaluator lookup that filters by targetSetterEmployeeId instead,
        /// again using the logged-on employee's id from the session.
        /// </summary>
        private async Task<PerformanceInterimPeriodDTO> GetFirstActivePerformanceInterimPeriodByTargetSetterEmployeeId()
        {
            PerformanceInterimPeriodDTO model = new PerformanceInterimPeriodDTO();
            WebApiTestUtils webApiUtils = new WebApiTestUtils();
            var _headerData = webApiUtils.GetAuthenticationHeaderParams(HttpContext.Session);

            var employeeDict = new Dictionary<string, System.Collections.Generic.List<string>>
            {
                { "targetSetterEmployeeId", new System.Collections.Generic.List<string> { HttpContext.Session.GetLogonHRDetail().EmployeeId.ToString() } }
            };

            var parameter = new RestRequestParameter(TestConstants.WebApiURL + "/api/v1/performance_interim_period/active/first", HttpMethod.Get, employeeDict, null, "message", _headerData);
            var restResult = await client.CallRestServiceAsync<PerformanceInterimPeriodDTO>(parameter);
            if (restResult.HasSucceeded && restResult.ResultObject != null)
            {
                model = restResult.ResultObject as PerformanceInterimPeriodDTO;
            }

            return model;
        }

        /// <summary>
        /// The id is appended as a path segment, so 12 requests
        /// ".../performance_interim_period/12". On failure an empty DTO is returned.
        /// </summary>
        private async Task<PerformanceInterimPeriodDTO> GetPerformanceInterimPeriodByInterimPeriodId(int interimPeriodId)
        {
            PerformanceInterimPeriodDTO model = new PerformanceInterimPeriodDTO();
            WebApiTestUtils webApiUtils = new WebApiTestUtils();
            var _headerData = webApiUtils.GetAuthenticationHeaderParams(HttpContext.Session);

            var parameter = new RestRequestParameter(TestConstants.WebApiURL + "/api/v1/performance_interim_period/" + interimPeriodId, HttpMethod.Get, null, null, "message", _headerData);
            var restResult = await client.CallRestServiceAsync<PerformanceInterimPeriodDTO>(parameter);
            if (restResult.HasSucceeded && restResult.ResultObject != null)
            {
                model = restResult.ResultObject as PerformanceInterimPeriodDTO;
            }

            return model;
        }

        /// <summary>
        /// Returns the active periods where the logged-on employee is evaluator, as select-list
        /// items. There is no success check here: the explicit cast of a null ResultObject yields
        /// null, so callers can receive null when the call fails.
        /// </summary>
        public async Task<List<SelectListItemDTO>> GetActivePerformanceInterimPeriodsByEvaluatorEmployeeId()
        {
            WebApiTestUtils webApiUtils = new WebApiTestUtils();
            var _headerData = webApiUtils.GetAuthenticationHeaderParams(HttpContext.Session);

            var employeeDict = new Dictionary<string, List<string>>
            {
                { "evaluatorEmployeeId", new List<string> { HttpContext.Session.GetLogonHRDetail().EmployeeId.ToString() } }
            };

            var parameter = new RestRequestParameter(TestConstants.WebApiURL + "/api/v1/performance_interim_period/active/select_list", HttpMethod.Get, employeeDict, null, "message", _headerData);
            var restResult = await client.CallRestServiceAsync<List<SelectListItemDTO>>(parameter);
            return (List<SelectListItemDTO>)restResult.ResultObject;
        }

        /// <summary>
        /// Target-setter counterpart of GetActivePerformanceInterimPeriodsByEvaluatorEmployeeId,
        /// with the same null result when ResultObject is null.
        /// </summary>
        public async Task<List<SelectListItemDTO>> GetActivePerformanceInterimPeriodsByTargetSetterEmployeeId()
        {
            WebApiTestUtils webApiUtils = new WebApiTestUtils();
            var _headerData = webApiUtils.GetAuthenticationHeaderParams(HttpContext.Session);

            var employeeDict = new Dictionary<string, List<string>>
            {
                { "targetSetterEmployeeId", new List<string> { HttpContext.Session.GetLogonHRDetail().EmployeeId.ToString() } }
            };

            var parameter = new RestRequestParameter(TestConstants.WebApiURL + "/api/v1/performance_interim_period/active/select_list", HttpMethod.Get, employeeDict, null, "message", _headerData);
            var restResult = await client.CallRestServiceAsync<List<SelectListItemDTO>>(parameter);
            return (List<SelectListItemDTO>)restResult.ResultObject;
        }

        #endregion

        #region Refreshes
        /// <summary>
        /// Makes no API call; the view model only records which tab and role pair the button tab
        /// stands for.
        /// </summary>
        public IActionResult WaitingEvaluationOperationsButtonTab(PerformanceTabEnum performanceTab, PerformanceRoleEnum performanceRole) => View(new PerformanceGridDataSourceDTO(performanceTab, performanceRole));

        public IActionResult DefineTargetOperationsButtonTab(PerformanceTabEnum performanceTab, PerformanceRoleEnum performanceRole) => View(new PerformanceGridDataSourceDTO(performanceTab, performanceRole));

        /// <summary>
        /// Grid read shared by the button tabs. The interim period, tab and role are sent as extra
        /// query values that SetParametersWithPaging merges with the Kendo paging and filter
        /// values.
        /// </summary>
        public async Task<IActionResult> _GetPerformanceGrids([DataSourceRequest]DataSourceRequest request, int interimPeriodId, PerformanceTabEnum performanceTab, PerformanceRoleEnum performanceRole, string filter)
        {
            IPagedResult<PerformanceGridDTO> resultData = new PagedResultDto<PerformanceGridDTO>();

            // The enums are sent by name, since ToString on an enum gives the member name rather
            // than its number.
            var performanceEvaluationsByRoleDict = new Dictionary<string, List<string>>
            {
                { "interimPeriodId", new List<string> { interimPeriodId.ToString() } },
                { "performanceTab", new List<string> { performanceTab.ToString() } },
                { "performanceRole", new List<string> { performanceRole.ToString() } }
            };

            WebApiTestUtils webApiUtils = new WebApiTestUtils();
            var _headerData = webApiUtils.GetAuthenticationHeaderParams(HttpContext.Session);
            var parameter = new RestRequestParameter(TestConstants.WebApiURL + "/api/v1/performance/performance_grids", HttpMethod.Get, SetParametersWithPaging(request, performanceEvaluationsByRoleDict, filter), null, "message", _headerData);
            var restResult = await client.CallRestServiceAsync<PagedResultDto<PerformanceGridDTO>>(parameter);
            if (restResult.HasSucceeded && restResult.ResultObject != null)
            {
                resultData = restResult.ResultObject as IPagedResult<PerformanceGridDTO>;
            }

            // As in _GetMyEvalutionResults, a failed call leaves resultData as an empty page, so
            // the grid receives zero rows instead of an error.
            var result = _pagedResultToDataSourceResultConverter.ConvertToDataSourceResult<PerformanceGridDTO>(resultData, request);

            return Json(result);
        }
        #endregion
    }
}
