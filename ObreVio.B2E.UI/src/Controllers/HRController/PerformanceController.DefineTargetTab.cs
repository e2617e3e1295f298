/*
 * Backs the performance target-definition screen: one action renders the target form, one renders
 * the tab with its filters, and two AJAX actions delete a target detail or a detail condition.
 * Every action builds authentication headers from the session, calls the web API through the
 * shared `client`, and reads the returned `RestServiceCallResponse`. The form action fills its
 * view model with data from several helpers before fetching the form itself, then sets which
 * buttons show from `mode` and `formEdit`. The delete actions always answer with an
 * `AjaxResponseModel` as JSON instead of an error status, so the calling script must read
 * `IsSuccessful`.
 */
using ObreVio.Services.Client;
using ObreVio.B2E.UI.Models;
using ObreVio.Objects.Domain.Authentication;
using ObreVio.Objects.Domain.Employee;
using ObreVio.Objects.Domain.General;
using ObreVio.Objects.Domain.Performance;
using ObreVio.Objects.Enums.Performance;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc.Rendering;
using Microsoft.Extensions.Localization;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Html;
using ObreVio.Objects.Attributes;
using Microsoft.AspNetCore.Mvc;
using ObreVio.Objects.Enums;
using ObreVio.Resources.PCR;

namespace ObreVio.B2E.UI.Controllers.HRController
{
    [Authorize]
    public partial class PerformanceController : LHrController
    {
        /// <summary>
        /// Hedef belirleme tabı
        /// </summary>
        [HttpGet]
        public async Task<IActionResult> PerformanceDefineTargetForm(int interimPeriodEmployeeId, int evaluatedEmployeeId, PerformanceEvaluationFormEnum mode, bool formEdit, int? selectedInterimPeriodId, int returnTabIndex, int returnButtonTabIndex, string returnUrl)
        {
            // The profile card is loaded first, before the form call below; it is thrown away if
            // that call fails.
            var model = new PerformanceDefineTargetRootDTO
            {
                EvaluatedEmployeeProfileCard = await GetEvaluatedEmployeeProfileCard(evaluatedEmployeeId)
            };

            model.ReturnTabIndex = returnTabIndex;
            model.ReturnButtonTabIndex = returnButtonTabIndex;
            // A missing selected period becomes 0 on the model.
            model.SelectedInterimPeriodId = selectedInterimPeriodId.GetValueOrDefault();
            model.OperatorSelectList = await GetOperatorSelectList();
            // Whether condition operations are allowed is looked up from the interim-period
            // employee record, not from `mode` or `formEdit`.
            model.IsConditionOperationsAllowed = await IsConditionOperationsAllowedByInterimPeriodEmployeeId(interimPeriodEmployeeId);
            model.MainPeriod = await GetMainPeriodByInterimPeriodEmployeeId(interimPeriodEmployeeId);

            var webApiTestUtils = new WebApiTestUtils();
            // Headers are rebuilt from the session on each request; each action in this file
            // repeats this step.
            Dictionary<string, List<string>> headers = webApiTestUtils.GetAuthenticationHeaderParams(HttpContext.Session);
            var requestParameter = new RestRequestParameter(TestConstants.WebApiURL + "/api/v1/performance/performance_define_target_form/" + interimPeriodEmployeeId.ToString(), HttpMethod.Get, null, null, "message", headers);
            RestServiceCallResponse result = await client.CallRestServiceAsync<PerformanceDefineTargetFormDTO>(requestParameter);

            // A succeeded call with a null result object is treated like a failure.
            if (result.HasSucceeded && result.ResultObject != null)
            {
                model.PerformanceDefineTargetForm = (PerformanceDefineTargetFormDTO)result.ResultObject;
                // The return tab index and URL are copied into the form DTO, so it carries the
                // navigation data set on the root model.
                model.PerformanceDefineTargetForm.ReturnTabIndex = model.ReturnTabIndex;
                model.PerformanceDefineTargetForm.ReturnUrl = returnUrl;
            }
            else
            {
                // The helper data already gathered is discarded, and the user is sent to the
                // no-data page.
                return RedirectToAction(nameof(ErrorController.PerformanceNoDataContent), "Error");
            }

            /*Get buttons*/
            model.ShowEmployeeConfirmTargetButton = mode == PerformanceEvaluationFormEnum.EmployeeGoalCreation && formEdit;
            // Unlike the two confirm flags, this visibility is worked out only from the loaded
            // target groups and ignores `mode` and `formEdit`.
            model.ShowTargetDefineButtons = DetermineShowTargetDefineButtons(model.PerformanceDefineTargetForm.TargetGroupList);
            model.ShowSupervisorConfirmAndRejectButtons = mode == PerformanceEvaluationFormEnum.SupervisorTargetConfirm && formEdit;

            return View(model);
        }

        /// <summary>
        /// Hedef belirleme tabının filtreleri
        /// </summary>
        [HttpGet]
        public async Task<IActionResult> PerformanceDefineTargetTab(int? selectedInterimPeriodId, int selectedButtonTabIndex)
        {
            var model = new PerformanceTabRootDTO();
            model.SelectedButtonTabIndex = selectedButtonTabIndex;

            // An id of 0 means no period was picked, so the first active period of the current
            // target setter is used instead.
            if (selectedInterimPeriodId == 0)
            {
                model.PerformanceInterimPeriod = await GetFirstActivePerformanceInterimPeriodByTargetSetterEmployeeId();
            }
            else
            {
                model.PerformanceInterimPeriod = await GetPerformanceInterimPeriodByInterimPeriodId(selectedInterimPeriodId.Value);
            }

            var webApiTestUtils = new WebApiTestUtils();
            Dictionary<string, List<string>> headers = webApiTestUtils.GetAuthenticationHeaderParams(HttpContext.Session);
            var requestParameter = new RestRequestParameter(TestConstants.WebApiURL + "/api/v1/performance_employee_target_group/is_employee_target_setter_of_any_performance_employee_as_supervisor", HttpMethod.Get, null, null, "message", headers);
            // The API answers whether the signed-in user sets targets as supervisor for any
            // employee; that decides if the "my team" button tab is shown.
            RestServiceCallResponse result = await client.CallRestServiceAsync<bool>(requestParameter);
            // If the call fails, `IsMyTeamButtonTabVisible` keeps its default value and the view
            // still renders.
            if (result.HasSucceeded && result.ResultObject != null)
            {
                model.IsMyTeamButtonTabVisible = (bool)result.ResultObject;
            }

            return View(model);
        }

        /// <summary>
        /// Deletes one target group detail through the API and reports the outcome as JSON for the
        /// calling script.
        /// </summary>
        [HttpPost]
        public async Task<JsonResult> DeleteDetail(int employeeTargetGroupDetId)
        {
            var test = new WebApiTestUtils();
            Dictionary<string, List<string>> headers = test.GetAuthenticationHeaderParams(HttpContext.Session);
            var requestParameter = new RestRequestParameter(TestConstants.WebApiURL + "/api/v1/performance_employee_target_group_detail/" + employeeTargetGroupDetId.ToString(), HttpMethod.Delete, null, null, "message", headers);
            RestServiceCallResponse response = await client.CallRestServiceAsync<StatusCodeResult>(requestParameter);

            if (!response.HasSucceeded)
            {
                // The message is null when the failed response carries no error object.
                var ajaxResponse = new AjaxResponseModel { IsSuccessful = false, Message = response.Error?.Message };
                return Json(ajaxResponse);
            }

            // On success the message comes from the localized general resource table, not from the
            // API.
            var responseModel = new AjaxResponseModel { IsSuccessful = true, Message = _localizer.Get(nameof(GeneralTable.OperationSuccessful)) };
            return Json(responseModel);
        }

        /// <summary>
        /// Works like `DeleteDetail` but removes a single condition of a detail, building the
        /// response on one model in both branches.
        /// </summary>
        [HttpPost]
        public async Task<JsonResult> DeleteDetailCondition(int id)
        {
            var responseModel = new AjaxResponseModel();
            var test = new WebApiTestUtils();
            Dictionary<string, List<string>> headers = test.GetAuthenticationHeaderParams(HttpContext.Session);
            var requestParameter = new RestRequestParameter(TestConstants.WebApiURL + "/api/v1/performance_employee_target_group_detail_condition/" + id.ToString(), HttpMethod.Delete, null, null, "message", headers);
            RestServiceCallResponse response = await client.CallRestServiceAsync<StatusCodeResult>(requestParameter);

            if (!response.HasSucceeded)
            {
                responseModel.IsSuccessful = false;
                responseModel.Message = response.Error?.Message;
            }
            else
            {
                responseModel.IsSuccessful = true;
                responseModel.Message = _localizer.Get(nameof(GeneralTable.OperationSuccessful));
            }
            // Both branches return HTTP 200, so a failure shows only through `IsSuccessful` being
            // false.
            return Json(responseModel);
        }
    }
}
