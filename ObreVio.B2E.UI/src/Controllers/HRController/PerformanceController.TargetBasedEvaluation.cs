/*
 * Serves the employee performance pages: it renders the performance menu, loads the target-based
 * evaluation popup, saves or saves-and-confirms evaluation results, and rejects or confirms an
 * employee's targets. Each remote action takes the authentication headers from the session, packs
 * URL, HTTP method, query values, body and headers into a RestRequestParameter, and sends it
 * through the controller's shared client field. The returned RestServiceCallResponse is then
 * turned into a view model, a JSON AjaxResponseModel, or a notification followed by a redirect.
 * List reads the ViewDataHelper from the session, changes it and writes it back, and the target
 * confirmation action redirects to List with the tab indices it received so the same tabs are
 * shown again.
 */
using ObreVio.Objects.Enums.Performance;
using ObreVio.Services.Client;
using ObreVio.Lib;
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;
using ObreVio.Objects.Domain;
using ObreVio.Objects.Domain.Performance;
using ObreVio.Objects.UI.ViewData;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using ObreVio.B2E.UI.Extensions;
using ObreVio.Objects.Enums.Notification;
using ObreVio.B2E.UI.Models;
using ObreVio.Objects.Domain.Employee;
using Newtonsoft.Json;
using System.Text;
using ObreVio.Objects.Attributes;
using System.Linq;
using ObreVio.B2E.UI.Helpers;
using ObreVio.Objects.Enums;
using Microsoft.AspNetCore.Http;

namespace ObreVio.B2E.UI.Controllers.HRController
{
    [Authorize]
    public partial class PerformanceController : LHrController
    {
        #region List Operations

        [LMenuItemName("Performance", true)]
        public async Task<IActionResult> List(int? returnTabIndex, int? returnButtonTabIndex)
        {
            // A missing returnButtonTabIndex becomes 0 through GetValueOrDefault, so the first
            // button tab is selected when none is passed.
            PerformanceMenuRootDTO model = new PerformanceMenuRootDTO
            {
                SelectedButtonTabIndex = returnButtonTabIndex.GetValueOrDefault()
            };

            // This is awaited before the session helper is read on the next line.
            await ReloadViewData();

            ViewDataHelper viewDataHelper = HttpContext.Session.GetViewDataHelper();
            // A null returnTabIndex is passed as 0; the helper decides the final index for the
            // B2EPerformanceViewData tabs.
            model.SelectedTabIndex = viewDataHelper.DetermineSelectedTabIndex<B2EPerformanceViewData>(returnTabIndex.GetValueOrDefault());

            // The tab model is taken from the helper's view data, so setting its count here
            // changes the object that is saved back into the session below.
            TabModel waitingEvaluationOperationsTab = viewDataHelper.ViewData.Performance.WaitingEvaluationOperationsTab;
            // The tab enum is cast to int because the lookup takes the tab as an integer together
            // with the module.
            waitingEvaluationOperationsTab.NotificationCount = await GetUnreadNotificationCountByTab(ModuleEnum.Performance, (int)PerformanceTabEnum.Employee_WaitingEvaluationOperations);

            // Writes the changed helper back so the new notification count is kept in the session;
            // without this the count set above would not be stored there.
            HttpContext.Session.SetViewDataHelper(viewDataHelper);

            return View(model);
        }

        #endregion List Operations

        #region Standard CRUD Operations


        #endregion Standard CRUD Operations

        #region Non-Standard Operations

        /// <summary>
        /// Loads the target based evaluation popup view.
        /// </summary>
        /// <param name="employeeTargetDetailId">The ID of the current employee target detail.</param>
        /// <param name="interimPeriodId">The ID of the current interim period.</param>
        /// <param name="sequenceNo">The sequence number of the relevant target detail.</param>
        /// <param name="targetGroupId">The ID of the main target's group.</param>
        public async Task<IActionResult> LoadTargetBasedEvaluationDialog(int employeeTargetDetailId, int interimPeriodId, int sequenceNo, int targetGroupId)
        {
            // Starts with an empty explanation and empty lists so the popup view can still render
            // when the service call fails or returns nothing.
            PerformanceTargetBasedEvaluationPopUpDTO model = new PerformanceTargetBasedEvaluationPopUpDTO
            {
                TargetBasedEvaluationModel = new PerformanceTargetBasedEvaluationModelDTO
                {
                    EmployeeTargetGroupDetailExplanation = string.Empty,
                    TargetBasedEvaluationResultList = new List<PerformanceTargetBasedEvaluationResultDTO>(),
                    ScaleList = new List<PerformanceMainPeriodScaleDTO>()
                }
            };

            WebApiTestUtils testUtils = new WebApiTestUtils();
            Dictionary<string, List<string>> headers = testUtils.GetAuthenticationHeaderParams(HttpContext.Session);
            // Each query value is a one-element list of the integer turned into text, for example
            // sequenceNo 3 becomes "3".
            Dictionary<string, List<string>> urlParams = new Dictionary<string, List<string>>
            {
                { "employeeTargetDetailId", new List<string>{ employeeTargetDetailId.ToString() } },
                { "interimPeriodId", new List<string>{ interimPeriodId.ToString() } },
                { "sequenceNo", new List<string>{ sequenceNo.ToString() } },
                { "targetGroupId", new List<string>{ targetGroupId.ToString() } }
            };

            // A GET request with the four values as query parameters and no body.
            RestRequestParameter restParam = new RestRequestParameter(
                TestConstants.WebApiURL + "/api/v1/performance/target_based_evaluation_model/",
                HttpMethod.Get,
                urlParams,
                null,
                "message",
                headers);

            RestServiceCallResponse response = await client.CallRestServiceAsync<PerformanceTargetBasedEvaluationModelDTO>(restParam);

            // The default empty model is replaced only when the call succeeded and produced an
            // object; otherwise the popup opens empty and no error is shown.
            if (response.HasSucceeded && response.ResultObject != null)
            {
                // The cast matches the type argument given to CallRestServiceAsync.
                model.TargetBasedEvaluationModel = (PerformanceTargetBasedEvaluationModelDTO)response.ResultObject;
            }

            return View(model);
        }

        /// <summary>
        /// Sends a save request to the server for the given evaluation form.
        /// </summary>
        /// <param name="model">A <see cref="PerformanceEvaluationFormDTO"/> model sent by the client.</param>
        /// <returns>An <see cref="AjaxResponseModel"/> instance wrapped in a <see cref="JsonResult"/>.</returns>
        public async Task<JsonResult> SaveTargetBasedEvaluationResults(PerformanceEvaluationFormDTO model)
        {
            AjaxResponseModel response = new AjaxResponseModel();

            WebApiTestUtils testUtils = new WebApiTestUtils();
            Dictionary<string, List<string>> headers = testUtils.GetAuthenticationHeaderParams(HttpContext.Session);
            // The posted form is serialized with Json.NET on a thread-pool task, and the resulting
            // string becomes the POST body.
            string dataItemAsJson = await Task.Run(() =>
            {
                return JsonConvert.SerializeObject(model);
            });

            // The body is sent as UTF-8 with the application/json content type.
            StringContent content = new StringContent(dataItemAsJson, Encoding.UTF8, "application/json");
            string url = TestConstants.WebApiURL + "/api/v1/performance";
            url += "/save_evaluations/";
            RestRequestParameter restParam = new RestRequestParameter(
                url,
                System.Net.Http.HttpMethod.Post,
                null,
                content,
                "message",
                headers);

            // Only HasSucceeded and Error are read from the result; StatusCodeResult is just the
            // expected result type.
            RestServiceCallResponse saveResponse = await client.CallRestServiceAsync<StatusCodeResult>(restParam);

            if (saveResponse.HasSucceeded)
            {
                response.IsSuccessful = true;
                // On success the reply carries the localized "OperationSuccessful" text.
                response.Message = _localizer.Get("OperationSuccessful");
            }
            else
            {
                response.IsSuccessful = false;
                // The null-conditional leaves Message null when the failed response has no Error
                // object.
                response.Message = saveResponse.Error?.Message;
            }

            return Json(response);
        }

        /// <summary>
        /// Sends a save and confirm request to the server for the given evaluation form.
        /// </summary>
        /// <param name="model">A <see cref="PerformanceEvaluationFormDTO"/> model sent by the client.</param>
        /// <returns>An <see cref="AjaxResponseModel"/> instance wrapped in a <see cref="JsonResult"/>.</returns>
        public async Task<JsonResult> SaveAndConfirmTargetBasedEvaluationResults(PerformanceEvaluationFormDTO model)
        {
            // Works the same way as SaveTargetBasedEvaluationResults; only the endpoint it posts
            // to differs.
            AjaxResponseModel response = new AjaxResponseModel();

            WebApiTestUtils testUtils = new WebApiTestUtils();
            Dictionary<string, List<string>> headers = testUtils.GetAuthenticationHeaderParams(HttpContext.Session);
            string dataItemAsJson = await Task.Run(() =>
            {
                return JsonConvert.SerializeObject(model);
            });

            StringContent content = new StringContent(dataItemAsJson, Encoding.UTF8, "application/json");
            string url = TestConstants.WebApiURL + "/api/v1/performance";
            // The confirming endpoint; everything else in the request matches the plain save.
            url += "/save_and_confirm_evaluations/";
            RestRequestParameter restParam = new RestRequestParameter(
                url,
                System.Net.Http.HttpMethod.Post,
                null,
                content,
                "message",
                headers);

            RestServiceCallResponse saveResponse = await client.CallRestServiceAsync<StatusCodeResult>(restParam);

            if (saveResponse.HasSucceeded)
            {
                response.IsSuccessful = true;
                response.Message = _localizer.Get("OperationSuccessful");
            }
            else
            {
                response.IsSuccessful = false;
                response.Message = saveResponse.Error?.Message;
            }

            return Json(response);
        }

        #endregion Non-Standard Operations

        #region Target Operations

        /// <summary>
        /// Posts with no body to the reject endpoint, with the interim period employee ID as the
        /// last path segment, for example 42 gives ".../targets/reject/42".
        /// </summary>
        public async Task<JsonResult> RejectTargetOperation(int interimPeriodEmployeeId)
        {
            WebApiTestUtils testUtils = new WebApiTestUtils();
            Dictionary<string, List<string>> headers = testUtils.GetAuthenticationHeaderParams(HttpContext.Session);
            RestRequestParameter restParam = new RestRequestParameter(
                TestConstants.WebApiURL + "/api/v1/performance_employee/targets/reject/" + interimPeriodEmployeeId.ToString(),
                HttpMethod.Post,
                null,
                null,
                "message",
                headers);

            // No request body or query parameters are sent; the ID in the path is the only input.
            RestServiceCallResponse response  = await client.CallRestServiceAsync<StatusCodeResult>(restParam);
            
            // Message is taken from Error whether or not the call succeeded, so on success it is
            // usually null and on failure it may still be null.
            return Json(new AjaxResponseModel
            {
                IsSuccessful = response.HasSucceeded,
                Message = response.Error?.Message
            });
        }

        /// <summary>
        /// Unlike the other target action, this one reports through page notifications and a
        /// redirect instead of JSON.
        /// </summary>
        public async Task<IActionResult> SaveAndConfirmTargetOperations(int interimPeriodEmployeeId, int returnButtonTabIndex, int returnTabIndex)
        {
            WebApiTestUtils testUtils = new WebApiTestUtils();
            Dictionary<string, List<string>> headers = testUtils.GetAuthenticationHeaderParams(HttpContext.Session);
            // Same request shape as the reject call, but aimed at the save_and_confirm endpoint.
            RestRequestParameter restParam = new RestRequestParameter(
                TestConstants.WebApiURL + "/api/v1/performance_employee/targets/save_and_confirm/" + interimPeriodEmployeeId.ToString(),
                HttpMethod.Post,
                null,
                null,
                "message",
                headers);

            RestServiceCallResponse response = await client.CallRestServiceAsync<StatusCodeResult>(restParam);

            if (response.HasSucceeded)
            {
                // The notification is added before the redirect so the List page shows it after
                // the round trip.
                AddSuccessNotification(_localizer.Get("OperationSuccessful"));
            }
            else
            {
                // The service's error text is appended right after the localized prefix; if Error
                // is null, only the prefix is shown.
                AddErrorNotification(_localizer.Get("ErrorDuringOperation") + response.Error?.Message);
            }

            // The route values use the same names as List's parameters, so List gets both tab
            // indices back and reopens the tab the user came from.
            return RedirectToAction("List", "Performance", new { returnTabIndex, returnButtonTabIndex });
        }
        #endregion Target Operations
    }
}
