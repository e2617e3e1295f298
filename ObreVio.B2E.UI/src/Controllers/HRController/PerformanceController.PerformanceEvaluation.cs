/*
 * Builds the performance evaluation pages and popups from web API data. Each method takes the
 * authentication headers from the session, builds a RestRequestParameter and awaits the shared
 * client, then casts ResultObject to the expected DTO. The two form actions redirect to the error
 * page when the call fails or returns nothing, while the popups still render with whatever their
 * model holds. The two select-list helpers query the same active interim period endpoint, filtered
 * by the logged-on employee's id.
 */
using ObreVio.Lib;
using ObreVio.Services.Client;
using ObreVio.B2E.UI.Extensions;
using ObreVio.Objects.Domain.Employee;
using ObreVio.Objects.Domain.Performance;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.Rendering;
using System;
using ObreVio.Objects.Attributes;
using Microsoft.AspNetCore.Authorization;
using System.Net.Http;
using System.Threading.Tasks;
using System.Collections.Generic;
using ObreVio.Resources;
using ObreVio.Objects.Domain.General;
using ObreVio.Objects;
using ObreVio.Objects.Enums.Performance;

namespace ObreVio.B2E.UI.Controllers.HRController
{
    #region Performance
    [Authorize]
    public partial class PerformanceController : LHrController
    {
        #region Değerlendirenlerin Kendi Sonuçları

        /// <summary>
        /// Renders the form from the evaluator's side, using the for_evaluation endpoint keyed by
        /// interimPeriodEmployeeId in the path.
        /// </summary>
        public async Task<IActionResult> PerformanceEvaluationForEvaluation(int evaluatedEmployeeId,int returnTabIndex, int returnButtonTabIndex, int selectedInterimPeriodId, int evaluatorId, PerformanceEvaluationFormEnum mode, bool formEdit, int interimPeriodEmployeeId, EvaluatorTypeEnum evaluatorGroupType, string returnUrl, bool? lastConfirm = null)
        {
            PerformanceEvaluationRootDTO EvaluationRootModel = new PerformanceEvaluationRootDTO();
            // The profile card is awaited before the form request, so it is fetched even when the
            // form call then fails and the method redirects.
            EvaluationRootModel.EvaluatedEmployeeProfileCard = await GetEvaluatedEmployeeProfileCard(evaluatedEmployeeId);
            EvaluationRootModel.ReturnTabIndex = returnTabIndex;
            EvaluationRootModel.ReturnButtonTabIndex = returnButtonTabIndex;
            EvaluationRootModel.SelectedInterimPeriodId = selectedInterimPeriodId;
            var testUtils = new WebApiTestUtils();
            var headerParams = testUtils.GetAuthenticationHeaderParams(HttpContext.Session);
            // Query values are sent as strings: the enum gives its member name and the bool gives
            // "True" or "False", so formEdit false arrives as "False".
            var requestParameter = new RestRequestParameter($"{TestConstants.WebApiURL}/api/v1/performance/performance_evaluation_form_for_evaluation/{interimPeriodEmployeeId}", HttpMethod.Get, new Dictionary<string, List<string>>() { { "evaluatorId", new List<string>() { evaluatorId.ToString() } }, { "mode", new List<string>() { mode.ToString() } }, { "formEdit", new List<string>() { formEdit.ToString() } } }, null, "message", headerParams);
            RestServiceCallResponse objectResponse = await client.CallRestServiceAsync<PerformanceEvaluationFormDTO>(requestParameter);

            // Both a successful call and a non-null result are needed; if either is missing, the
            // view is never rendered.
            if (objectResponse.HasSucceeded && objectResponse.ResultObject != null)
            {
                EvaluationRootModel.PerformanceEvaluationForm = (PerformanceEvaluationFormDTO)objectResponse.ResultObject;
                // Request parameters overwrite the matching fields on the returned form, so the
                // view and any post from it carry the caller's context, not the API's values.
                EvaluationRootModel.PerformanceEvaluationForm.Mode = mode;
                EvaluationRootModel.PerformanceEvaluationForm.EvaluatorGroupType = evaluatorGroupType;
                EvaluationRootModel.PerformanceEvaluationForm.FormEdit = formEdit;
                // A missing lastConfirm becomes false.
                EvaluationRootModel.PerformanceEvaluationForm.LastConfirm = lastConfirm.GetValueOrDefault();
                // This is the returnTabIndex argument, copied to the root model above.
                EvaluationRootModel.PerformanceEvaluationForm.ReturnTabIndex = EvaluationRootModel.ReturnTabIndex;
                EvaluationRootModel.PerformanceEvaluationForm.ReturnUrl = returnUrl;
            }
            else
            {
                return RedirectToAction("PerformanceNoDataContent", "Error");
            }

            return View(EvaluationRootModel);
        }

        /// <summary>
        /// Mirrors the evaluator action but calls the performance_evaluation_form endpoint and
        /// takes no evaluatorGroupType, so that field keeps whatever the API returned.
        /// </summary>
        public async Task<IActionResult> PerformanceEvaluationForEvaluated(int evaluatedEmployeeId, int returnTabIndex, int returnButtonTabIndex, int selectedInterimPeriodId, int evaluatorId, PerformanceEvaluationFormEnum mode, bool formEdit, int interimPeriodEmployeeId, string returnUrl, bool? lastConfirm = null)
        {
            PerformanceEvaluationRootDTO EvaluationRootModel = new PerformanceEvaluationRootDTO();
            // As in the evaluator action, the profile card is loaded before the form and is
            // discarded if the form call fails.
            EvaluationRootModel.EvaluatedEmployeeProfileCard = await GetEvaluatedEmployeeProfileCard(evaluatedEmployeeId);
            EvaluationRootModel.ReturnTabIndex = returnTabIndex;
            EvaluationRootModel.ReturnButtonTabIndex = returnButtonTabIndex;
            EvaluationRootModel.SelectedInterimPeriodId = selectedInterimPeriodId;
            var testUtils = new WebApiTestUtils();
            var headerParams = testUtils.GetAuthenticationHeaderParams(HttpContext.Session);
            var requestParameter = new RestRequestParameter($"{TestConstants.WebApiURL}/api/v1/performance/performance_evaluation_form/{interimPeriodEmployeeId}", HttpMethod.Get, new Dictionary<string, List<string>>() { { "evaluatorId", new List<string>() { evaluatorId.ToString() } }, { "mode", new List<string>() { mode.ToString() } }, { "formEdit", new List<string>() { formEdit.ToString() } } }, null, "message", headerParams);
            RestServiceCallResponse objectResponse = await client.CallRestServiceAsync<PerformanceEvaluationFormDTO>(requestParameter);

            // A failed call or an empty result redirects to the no-data error page instead of
            // rendering.
            if (objectResponse.HasSucceeded && objectResponse.ResultObject != null)
            {
                EvaluationRootModel.PerformanceEvaluationForm = (PerformanceEvaluationFormDTO)objectResponse.ResultObject;
                EvaluationRootModel.PerformanceEvaluationForm.Mode = mode;
                EvaluationRootModel.PerformanceEvaluationForm.FormEdit = formEdit;
                // As above, a null lastConfirm is stored as false.
                EvaluationRootModel.PerformanceEvaluationForm.LastConfirm = lastConfirm.GetValueOrDefault();
                EvaluationRootModel.PerformanceEvaluationForm.ReturnTabIndex = EvaluationRootModel.ReturnTabIndex;
                EvaluationRootModel.PerformanceEvaluationForm.ReturnUrl = returnUrl;
            }
            else
            {
                return RedirectToAction("PerformanceNoDataContent", "Error");
            }

            return View(EvaluationRootModel);
        }

        /// <summary>
        /// Only mainPeriodId goes into the request; it is the path segment of the scale endpoint.
        /// </summary>
        public async Task<IActionResult> PerformanceEvaluationScalesPopUp(int interimPeriodEmployeeId, int evaluatedEmployeeId, int mainPeriodId, string returnUrl)
        {
            PerformanceEvaluationScalesPopUpDTO model = new PerformanceEvaluationScalesPopUpDTO();
            // The list starts empty so the view gets an empty list rather than null when the call
            // fails.
            model.MainPeriodScaleList = new List<PerformanceMainPeriodScaleDTO>();
            var testUtils = new WebApiTestUtils();
            var headerParams = testUtils.GetAuthenticationHeaderParams(HttpContext.Session);
            var requestParameter = new RestRequestParameter($"{TestConstants.WebApiURL}/api/v1/performance_main_period_scale/{mainPeriodId}", HttpMethod.Get, null, null, "message", headerParams);
            RestServiceCallResponse objectResponse = await client.CallRestServiceAsync<List<PerformanceMainPeriodScaleDTO>>(requestParameter);

            // The view is returned whether or not the call succeeds, so a failure shows an empty
            // scale list instead of the error page.
            if (objectResponse.HasSucceeded && objectResponse.ResultObject != null)
            {
                model.MainPeriodScaleList = (List<PerformanceMainPeriodScaleDTO>)objectResponse.ResultObject;
            }

            return View(model);
        }

        /// <summary>
        /// Loads one evaluated employee's results for an interim period; the tab indexes are not
        /// put into the request or the model.
        /// </summary>
        public async Task<IActionResult> PerformanceEvaluatorResultsPopUp(int interimPeriodId, int interimPeriodEmployeeId, int evaluatedEmployeeId, int returnTabIndex, int returnButtonTabIndex)
        {
            PerformanceEvaluatorResultsPopUpDTO model = new PerformanceEvaluatorResultsPopUpDTO();
            var testUtils = new WebApiTestUtils();
            var headerParams = testUtils.GetAuthenticationHeaderParams(HttpContext.Session);
            // All three ids travel as query parameters on a base URL that ends in a slash.
            var requestParameter = new RestRequestParameter($"{TestConstants.WebApiURL}/api/v1/performance/evaluator_results/", HttpMethod.Get, new Dictionary<string, List<string>>() { { "interimPeriodId", new List<string>() { interimPeriodId.ToString() } }, { "interimPeriodEmployeeId", new List<string>() { interimPeriodEmployeeId.ToString() } }, { "evaluatedEmployeeId", new List<string>() { evaluatedEmployeeId.ToString() } } }, null, "message", headerParams);
            RestServiceCallResponse objectResponse = await client.CallRestServiceAsync<PerformanceResultDTO>(requestParameter);
            // On failure PerformanceResult keeps whatever the model's constructor gives it, and
            // the popup still renders.
            if (objectResponse.HasSucceeded && objectResponse.ResultObject != null)
            {
                model.PerformanceResult = (PerformanceResultDTO)objectResponse.ResultObject;
            }

            return View(model);
        }

        /// <summary>
        /// Returns the active interim periods for which the logged-on employee is sent as
        /// evaluatorEmployeeId.
        /// </summary>
        public async Task<List<SelectListItemDTO>> getInterimPeriodListForEvaluated()
        {
            var testUtils = new WebApiTestUtils();
            var headerParams = testUtils.GetAuthenticationHeaderParams(HttpContext.Session);
            // The employee id comes from the session's logon HR detail, not from the request, so
            // each user only gets their own list.
            var requestParameter = new RestRequestParameter($"{TestConstants.WebApiURL}/api/v1/performance_interim_period/active/select_list", HttpMethod.Get, new Dictionary<string, List<string>>() { { "evaluatorEmployeeId", new List<string>() { HttpContext.Session.GetLogonHRDetail().EmployeeId.ToString() } } }, null, "message", headerParams);
            RestServiceCallResponse objectResponse = await client.CallRestServiceAsync<List<SelectListItemDTO>>(requestParameter);
            // There is no success check here: a null ResultObject is returned to the caller as
            // null.
            var SelectListItem = (List<SelectListItemDTO>)objectResponse.ResultObject;

            return SelectListItem;
        }

        /// <summary>
        /// Uses the same endpoint as the evaluator list but sends the logged-on employee as
        /// targetSetterEmployeeId, so the API filters by target setter.
        /// </summary>
        public async Task<List<SelectListItemDTO>> getInterimPeriodListForAdvance()
        {
            var testUtils = new WebApiTestUtils();
            var headerParams = testUtils.GetAuthenticationHeaderParams(HttpContext.Session);
            var requestParameter = new RestRequestParameter($"{TestConstants.WebApiURL}/api/v1/performance_interim_period/active/select_list", HttpMethod.Get, new Dictionary<string, List<string>>() { { "targetSetterEmployeeId", new List<string>() { HttpContext.Session.GetLogonHRDetail().EmployeeId.ToString() } } }, null, "message", headerParams);
            RestServiceCallResponse objectResponse = await client.CallRestServiceAsync<List<SelectListItemDTO>>(requestParameter);
            // As in the evaluator list, the result is cast without checking HasSucceeded, so
            // callers must handle null.
            var SelectListItem = (List<SelectListItemDTO>)objectResponse.ResultObject;

            return SelectListItem;
        }
        #endregion Değerlendirenlerin Kendi Sonuçları
    }
    #endregion Performance
}
