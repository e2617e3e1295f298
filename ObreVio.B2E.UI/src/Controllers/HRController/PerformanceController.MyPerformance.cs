/*
 * Forwards the personal performance pages to a web API and shapes the replies for MVC views, AJAX
 * callers and Kendo grids. Each action reads authentication headers from the current session,
 * builds a RestRequestParameter, awaits this.client, and maps the result into a view model, an
 * AjaxResponseModel, a ModelState error or grid data. Failed or empty replies fall back to
 * defaults, such as an empty paged result or an unset flag, rather than throwing.
 */
using Kendo.Mvc.UI;
using ObreVio.B2E.UI.Settings;
using ObreVio.Objects.Domain.Framework;
using ObreVio.Objects.Domain.User;
using ObreVio.Services.Client;
using ObreVio.Services.Mapper;
using System.Collections.Generic;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using ObreVio.B2E.UI.Models;
using ObreVio.Objects.Attributes;
using ObreVio.Objects.Domain.Performance;
using ObreVio.Objects.UI;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Newtonsoft.Json;

namespace ObreVio.B2E.UI.Controllers.HRController
{
    [Authorize()]
    [LMenuItemName("Performance")]
    public partial class PerformanceController : LHrController
    {
        #region Validation

        /// <summary>
        /// Posts the conditions to the validate endpoint for the given group and returns nothing; a
        /// failure becomes a ModelState error under "ConditionValidationError", so callers must
        /// await this before reading ModelState.IsValid.
        /// </summary>
        private async Task ValidateRealizationConditions(
            int employeeTargetGroupId,
            List<PerformanceEmployeeTargetGroupDetailConditionDTO> realizationConditionList)
        {
            var webApiCallUtils = new WebApiTestUtils();
            var authParams = webApiCallUtils.GetAuthenticationHeaderParams(HttpContext.Session);

            // The whole condition list is sent as the JSON request body.
            string json = await Task.Run(() => JsonConvert.SerializeObject(realizationConditionList));
            var content = new StringContent(json, Encoding.UTF8, "application/json");

            var request = new RestRequestParameter(
                TestConstants.WebApiURL + "/api/v1/performance_employee_target_group_detail_condition/validate/" + employeeTargetGroupId.ToString(),
                HttpMethod.Post,
                null,
                content,
                headers: authParams
            );

            // Only HasSucceeded is read from this response; the result object itself is ignored.
            var response = await this.client.CallRestServiceAsync<StatusCodeResult>(request);

            if (!response.HasSucceeded)
            {
                // The message is null when the response carries no Error object, so the key may be
                // recorded without text.
                ModelState.AddModelError("ConditionValidationError", response.Error?.Message);
            }
        }

        /// <summary>
        /// AJAX check that returns an AjaxResponseModel as JSON: on success it holds the API's
        /// message, otherwise the error message.
        /// </summary>
        public async Task<JsonResult> ValidatePerformanceEmployeeTargetGroupWeight(PerformanceEmployeeTargetGroupDetailFormDTO dto)
        {
            var webApiCallUtils = new WebApiTestUtils();
            var authParams = webApiCallUtils.GetAuthenticationHeaderParams(HttpContext.Session);

            // Only the PerformanceEmployeeTargetGroupDetail part of the form DTO is serialized;
            // the rest of the form is not sent.
            string json = await Task.Run(() => JsonConvert.SerializeObject(dto.PerformanceEmployeeTargetGroupDetail));
            var content = new StringContent(json, Encoding.UTF8, "application/json");

            var request = new RestRequestParameter(
                TestConstants.WebApiURL + "/api/v1/performance/validate_performance_employee_target_group_weight",
                HttpMethod.Get,
                null,
                content,
                headers: authParams
            );

            var response = await this.client.CallRestServiceAsync<string>(request);

            AjaxResponseModel result = new AjaxResponseModel();

            // A succeeded call with a null result is treated as a failure, whose message may then
            // be null.
            if (response.HasSucceeded && response.ResultObject != null)
            {
                string message = (string)response.ResultObject;
                result.IsSuccessful = true;
                // Every double quote is stripped, so a message arriving as "ok" with its quotes is
                // passed on as ok.
                result.Message = message.Replace("\"", "");
            }
            else
            {
                result.IsSuccessful = false;
                result.Message = response.Error?.Message;
            }

            return Json(result);
        }

        #endregion Validation

        #region MyPerformance

        /// <summary>
        /// Builds the model for the My Performance page: the selected tab, the interim period to
        /// show and whether the My Team tab appears.
        /// </summary>
        public async Task<IActionResult> MyPerformance(
            MyPerformanceTabEnum selectedButtonTabIndex,
            int selectedInterimPeriodId)
        {
            PerformanceTabRootDTO model = new PerformanceTabRootDTO()
            {
                SelectedButtonTabIndex = selectedButtonTabIndex
            };

            // Zero, which is also what model binding leaves when no id is supplied, means no
            // period was chosen, so the first active period for the evaluator is loaded instead.
            if (selectedInterimPeriodId == default(int))
            {
                model.PerformanceInterimPeriod =
                        await GetFirstActivePerformanceInterimPeriodByEvaluatorEmployeeId();
            }
            else
            {
                model.PerformanceInterimPeriod =
                        await GetPerformanceInterimPeriodByInterimPeriodId(selectedInterimPeriodId);
            }

            var webApiCallUtils = new WebApiTestUtils();
            var authParams = webApiCallUtils.GetAuthenticationHeaderParams(HttpContext.Session);

            var request = new RestRequestParameter(
                TestConstants.WebApiURL + "/api/v1/performance/is_employee_evaluator_of_any_performance_employee_as_supervisor",
                HttpMethod.Get,
                headers: authParams
            );

            // Asks whether the signed-in employee is a supervisor-evaluator of anyone, which
            // decides the My Team tab.
            var response = await this.client.CallRestServiceAsync<bool>(request);

            // If the call fails or returns nothing, IsMyTeamButtonTabVisible is left at the
            // model's default.
            if (response.HasSucceeded && response.ResultObject != null)
            {
                model.IsMyTeamButtonTabVisible = (bool)response.ResultObject;
            }

            return View(model);
        }

        /// <summary>
        /// Kendo grid read action that returns one page of performance rows for the given period,
        /// tab and role.
        /// </summary>
        public async Task<IActionResult> GetPerformanceGrids(
            [DataSourceRequest] DataSourceRequest request,
            PerformanceGridFilterDTO filter,
            int interimPeriodId,
            MyPerformanceTabEnum performanceTab,
            PerformanceRoleEnum performanceRole)
        {
            IPagedResult<PerformanceGridDTO> result =
                    new PagedResultDto<PerformanceGridDTO>();

            var webApiCallUtils = new WebApiTestUtils();
            var authParams = webApiCallUtils.GetAuthenticationHeaderParams(HttpContext.Session);

            // The period id and both enums are passed as query values; the enums go as their names
            // through ToString.
            var parameters = new Dictionary<string, List<string>>()
            {
                { "interimPeriodId", new List<string>() { interimPeriodId.ToString() } },
                { "performanceTab", new List<string>() { performanceTab.ToString() } },
                { "performanceRole", new List<string>() { performanceRole.ToString() } }
            };

            var restRequest = new RestRequestParameter(
                TestConstants.WebApiURL + "/api/v1/performance/performance_grids",
                HttpMethod.Get,
                this.SetParametersWithPaging(request, parameters: parameters, filterParameters: filter),
                headers: authParams
            );

            var response = await this.client.CallRestServiceAsync<PagedResultDto<PerformanceGridDTO>>(restRequest);

            if (response.HasSucceeded && response.ResultObject != null)
            {
                // Without this assignment the empty PagedResultDto created above is kept, so a
                // failed call yields an empty grid rather than an error.
                result = (IPagedResult<PerformanceGridDTO>)response.ResultObject;
            }
            // Converts the paged result into the DataSourceResult shape that the Kendo grid
            // expects for this request.
            var list = _pagedResultToDataSourceResultConverter.ConvertToDataSourceResult(result, request);
            return Json(list);
        }

        #endregion MyPerformance

        #region EvaluationResult

        /// <summary>
        /// Kendo grid read action for the user's own evaluation results; it sends only paging and
        /// filter values, with no extra parameters.
        /// </summary>
        public async Task<IActionResult> GetEvaluationResultGrids(
            [DataSourceRequest] DataSourceRequest request,
            PerformanceGridFilterDTO filter)
        {
            IPagedResult<PerformanceEvaluationResultDTO> pagedResultDto =
                   new PagedResultDto<PerformanceEvaluationResultDTO>();

            var webApiCallUtils = new WebApiTestUtils();
            var authParams = webApiCallUtils.GetAuthenticationHeaderParams(HttpContext.Session);

            var restRequest = new RestRequestParameter(
                    TestConstants.WebApiURL + "/api/v1/performance_employee/my_evaluation_results",
                    HttpMethod.Get,
                    this.SetParametersWithPaging(request, parameters: null, filterParameters: filter),
                    headers: authParams
                );

            var response = await this.client.CallRestServiceAsync<PagedResultDto<PerformanceEvaluationResultDTO>>(restRequest);

            if (response.HasSucceeded && response.ResultObject != null)
            {
                // As with the performance grids, a failed call leaves the empty default, so the
                // grid shows no rows.
                pagedResultDto = (IPagedResult<PerformanceEvaluationResultDTO>)response.ResultObject;
            }

            var list = _pagedResultToDataSourceResultConverter.ConvertToDataSourceResult(pagedResultDto, request);
            return Json(list);
        }

        #endregion EvaluationResult
    }
}
