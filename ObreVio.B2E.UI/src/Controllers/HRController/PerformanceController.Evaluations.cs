/*
 * Serves the performance-evaluation pop-up views and the AJAX endpoints behind the evaluation form
 * by passing each request on to a web API and reshaping its reply. Every method takes the same
 * path. It reads authentication header values from the session through WebApiTestUtils, builds a
 * RestRequestParameter with the URL, HTTP method, query values or JSON body, awaits
 * client.CallRestServiceAsync with the expected result type, and then maps the outcome. View
 * actions fill a view model and keep their defaults when the call fails, POST actions answer with
 * an AjaxResponseModel, and the boolean checks return false on failure. Nothing is kept between
 * requests apart from the session data the headers are read from.
 */
using ObreVio.Services.Client;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using ObreVio.B2E.UI.Models;
using ObreVio.Objects.Attributes;
using ObreVio.Objects.Domain.Performance;
using ObreVio.Objects.Enums.Performance;
using Newtonsoft.Json;
using System.Net.Http;
using System.Threading.Tasks;
using System.Collections.Generic;

namespace ObreVio.B2E.UI.Controllers.HRController
{
    /// <summary>
    /// The Authorize attribute covers every action below, so each one needs an authenticated user
    /// before any API request is built.
    /// </summary>
    [LMenuItemNameAttribute("Performance")]
    [Authorize]
    public class PerformanceController : LHrController
    {
        /// <summary>
        /// Opens the target-based evaluation pop-up for one target detail within an interim period.
        /// The view always receives a model: when the API call fails or returns no object, the
        /// defaults built first are rendered instead, and no error reaches the user.
        /// </summary>
        public async Task<IActionResult> TargetBasedEvaluationPopUp(int employeeTargetDetailId, int interimPeriodId, int sequenceNo, int targetGroupId)
        {
            // The explanation starts as an empty string and both lists start empty rather than
            // null, so the view can iterate them even when the call below does not replace this
            // inner model.
            PerformanceTargetBasedEvaluationPopUpDTO model = new PerformanceTargetBasedEvaluationPopUpDTO()
            {
                TargetBasedEvaluationModel = new PerformanceTargetBasedEvaluationModelDTO()
                {
                    EmployeeTargetGroupDetailExplanation = string.Empty,
                    TargetBasedEvaluationResultList = new List<PerformanceTargetBasedEvaluationResultDTO>(),
                    ScaleList = new List<PerformanceMainPeriodScaleDTO>()
                }
            };

            WebApiTestUtils apiTestUtils = new WebApiTestUtils();
            // Header values are taken from the current request's session and handed to the request
            // below as its header parameters.
            Dictionary<string, List<string>> authenticationHeaderParams = apiTestUtils.GetAuthenticationHeaderParams(HttpContext.Session);
            // Each id travels as a query-string value wrapped in a one-element list, because the
            // parameter type allows several values per key; for example targetGroupId 7 becomes
            // the pair targetGroupId → ["7"].
            Dictionary<string, List<string>> queryStringParams = new Dictionary<string, List<string>>()
            {
                { "employeeTargetDetailId", new List<string> { employeeTargetDetailId.ToString() } },
                { "interimPeriodId", new List<string>{ interimPeriodId.ToString()} },
                { "sequenceNo", new List<string>{ sequenceNo.ToString()} },
                { "targetGroupId", new List<string>{ targetGroupId.ToString()} }
            };

            string requestUrl = TestConstants.WebApiURL + "/api/v1/performance/target_based_evaluation_model/";

            // This is a GET with no body, so all inputs ride in the query string built above.
            RestRequestParameter requestParams = new RestRequestParameter(
                requestUrl: requestUrl,
                requestHttpMethod: HttpMethod.Get,
                queryStringParams: queryStringParams,
                requestContent: null,
                responseMediaType: "message",
                headerParams: authenticationHeaderParams);

            // The type argument names what the response is read into, but ResultObject comes back
            // untyped and is cast below; that cast throws InvalidCastException if the object held
            // is of any other type.
            RestServiceCallResponse response = await client.CallRestServiceAsync<PerformanceTargetBasedEvaluationModelDTO>(requestParams);

            // Both checks are needed: a failed call and a successful call with no content each
            // leave the default model in place.
            if (response.HasSucceeded && response.ResultObject != null)
            {
                // The whole inner model is replaced, so the defaults set above survive only when
                // this line is skipped.
                model.TargetBasedEvaluationModel = (PerformanceTargetBasedEvaluationModelDTO)response.ResultObject;
            }

            return View(model);
        }

        /// <summary>
        /// Opens the pop-up listing evaluator results for one evaluated employee in an interim
        /// period; the three ids go out as query values in the same way as in the pop-up above.
        /// </summary>
        public async Task<IActionResult> EvaluatorResultsPopUp(int interimPeriodId, int interimPeriodEmployeeId, int evaluatedEmployeeId)
        {
            // Unlike the other pop-ups, no defaults are set here, so PerformanceResult keeps
            // whatever value the DTO's constructor gives it when the call fails, and the view
            // receives that value.
            PerformanceEvaluatorResultsPopUpDTO model = new PerformanceEvaluatorResultsPopUpDTO();

            WebApiTestUtils apiTestUtils = new WebApiTestUtils();
            Dictionary<string, List<string>> authenticationHeaderParams = apiTestUtils.GetAuthenticationHeaderParams(HttpContext.Session);
            Dictionary<string, List<string>> queryStringParams = new Dictionary<string, List<string>>()
            {
                { "interimPeriodId", new List<string> { interimPeriodId.ToString() } },
                { "interimPeriodEmployeeId", new List<string>{ interimPeriodEmployeeId.ToString()} },
                { "evaluatedEmployeeId", new List<string>{ evaluatedEmployeeId.ToString()} }
            };

            string requestUrl = TestConstants.WebApiURL + "/api/v1/performance/evaluator_results/";

            RestRequestParameter requestParams = new RestRequestParameter(
                requestUrl: requestUrl,
                requestHttpMethod: HttpMethod.Get,
                queryStringParams: queryStringParams,
                requestContent: null,
                responseMediaType: "message",
                headerParams: authenticationHeaderParams);

            // The result is read as a PerformanceResultDTO and cast to that same type below.
            RestServiceCallResponse response = await client.CallRestServiceAsync<PerformanceResultDTO>(requestParams);

            if (response.HasSucceeded && response.ResultObject != null)
            {
                model.PerformanceResult = (PerformanceResultDTO)response.ResultObject;
            }

            return View(model);
        }

        /// <summary>
        /// Opens the pop-up listing the scales of one main period. The id is appended to the path
        /// rather than sent as a query value, so mainPeriodId 12 yields
        /// ".../api/v1/performance_main_period_scale/12".
        /// </summary>
        public async Task<IActionResult> EvaluationScalesPopUp(int mainPeriodId)
        {
            // Starting with an empty list means the view gets an empty list instead of null when
            // the call does not succeed.
            PerformanceEvaluationScalesPopUpDTO model = new PerformanceEvaluationScalesPopUpDTO()
            {
                MainPeriodScaleList = new List<PerformanceMainPeriodScaleDTO>()
            };

            WebApiTestUtils apiTestUtils = new WebApiTestUtils();
            Dictionary<string, List<string>> authenticationHeaderParams = apiTestUtils.GetAuthenticationHeaderParams(HttpContext.Session);
            RestRequestParameter requestParams = new RestRequestParameter(
                requestUrl: TestConstants.WebApiURL + "/api/v1/performance_main_period_scale/" + mainPeriodId,
                requestHttpMethod: HttpMethod.Get,
                queryStringParams: null,
                requestContent: null,
                responseMediaType: "message",
                headerParams: authenticationHeaderParams);

            RestServiceCallResponse response = await client.CallRestServiceAsync<List<PerformanceMainPeriodScaleDTO>>(requestParams);

            if (response.HasSucceeded && response.ResultObject != null)
            {
                model.MainPeriodScaleList = (List<PerformanceMainPeriodScaleDTO>)response.ResultObject;
            }

            return View(model);
        }

        /// <summary>
        /// Posts the bound evaluation form to the API to compute a target-group-based score and
        /// returns it as formatted text. This action and the next three share one body and differ
        /// only in the endpoint path, so any change to the response mapping has to be made in all
        /// four.
        /// </summary>
        [HttpPost]
        public async Task<JsonResult> CalculateTargetGroupBasedPerformanceScoreForScore(PerformanceEvaluationFormDTO model)
        {
            AjaxResponseModel ajaxResponse = new AjaxResponseModel();

            WebApiTestUtils apiTestUtils = new WebApiTestUtils();
            Dictionary<string, List<string>> authenticationHeaderParams = apiTestUtils.GetAuthenticationHeaderParams(HttpContext.Session);

            // Serialization runs on a thread-pool thread and is awaited at once; the JSON is the
            // same as a direct SerializeObject call, using Newtonsoft's default settings since
            // none are passed.
            string jsonFormat = await Task.Run(() => JsonConvert.SerializeObject(model));
            // UTF-8 with the application/json media type tells the API to read the body as JSON.
            StringContent requestContent = new StringContent(jsonFormat, System.Text.Encoding.UTF8, "application/json");

            RestRequestParameter requestParams = new RestRequestParameter(
                requestUrl: TestConstants.WebApiURL + "/api/v1/performance/calculate_target_group_based_performance_score_for_score/",
                requestHttpMethod: HttpMethod.Post,
                queryStringParams: null,
                requestContent: requestContent,
                responseMediaType: "message",
                headerParams: authenticationHeaderParams);

            // With a double? result, a successful call that carries no score leaves ResultObject
            // null and so falls through to the failure branch.
            RestServiceCallResponse response = await client.CallRestServiceAsync<double?>(requestParams);

            if (response.HasSucceeded && response.ResultObject != null)
            {
                double? result = (double?)response.ResultObject;
                ajaxResponse.IsSuccessful = true;
                // Value is read without a check because ResultObject was tested for null above.
                // "N2" uses the current culture with two decimals and group separators, so 1234.5
                // becomes "1,234.50" under en-US and "1.234,50" under de-DE.
                ajaxResponse.Message = result.Value.ToString("N2");
            }
            else
            {
                ajaxResponse.IsSuccessful = false;
                // Error is read with ?. so a failure with no error object, or a success with no
                // score, sends IsSuccessful false with a null Message.
                ajaxResponse.Message = response.Error?.Message;
            }

            return Json(ajaxResponse);
        }

        /// <summary>
        /// Same flow as the score action above, posted to the target-group scale endpoint instead.
        /// </summary>
        [HttpPost]
        public async Task<JsonResult> CalculateTargetGroupBasedPerformanceScoreForScale(PerformanceEvaluationFormDTO model)
        {
            AjaxResponseModel ajaxResponse = new AjaxResponseModel();

            WebApiTestUtils apiTestUtils = new WebApiTestUtils();
            Dictionary<string, List<string>> authenticationHeaderParams = apiTestUtils.GetAuthenticationHeaderParams(HttpContext.Session);

            string jsonFormat = await Task.Run(() => JsonConvert.SerializeObject(model));
            StringContent requestContent = new StringContent(jsonFormat, System.Text.Encoding.UTF8, "application/json");

            RestRequestParameter requestParams = new RestRequestParameter(
                requestUrl: TestConstants.WebApiURL + "/api/v1/performance/calculate_target_group_based_performance_score_for_scale/",
                requestHttpMethod: HttpMethod.Post,
                queryStringParams: null,
                requestContent: requestContent,
                responseMediaType: "message",
                headerParams: authenticationHeaderParams);

            RestServiceCallResponse response = await client.CallRestServiceAsync<double?>(requestParams);

            if (response.HasSucceeded && response.ResultObject != null)
            {
                double? result = (double?)response.ResultObject;
                ajaxResponse.IsSuccessful = true;
                ajaxResponse.Message = result.Value.ToString("N2");
            }
            else
            {
                ajaxResponse.IsSuccessful = false;
                ajaxResponse.Message = response.Error?.Message;
            }

            return Json(ajaxResponse);
        }

        /// <summary>
        /// Same flow, posted to the target-based score endpoint; the form model is sent whole, as
        /// in the group-based actions.
        /// </summary>
        [HttpPost]
        public async Task<JsonResult> CalculateTargetBasedPerformanceScoreForScore(PerformanceEvaluationFormDTO model)
        {
            AjaxResponseModel ajaxResponse = new AjaxResponseModel();

            WebApiTestUtils apiTestUtils = new WebApiTestUtils();
            Dictionary<string, List<string>> authenticationHeaderParams = apiTestUtils.GetAuthenticationHeaderParams(HttpContext.Session);

            string jsonFormat = await Task.Run(() => JsonConvert.SerializeObject(model));
            StringContent requestContent = new StringContent(jsonFormat, System.Text.Encoding.UTF8, "application/json");

            RestRequestParameter requestParams = new RestRequestParameter(
                requestUrl: TestConstants.WebApiURL + "/api/v1/performance/calculate_target_based_performance_score_for_score/",
                requestHttpMethod: HttpMethod.Post,
                queryStringParams: null,
                requestContent: requestContent,
                responseMediaType: "message",
                headerParams: authenticationHeaderParams);

            RestServiceCallResponse response = await client.CallRestServiceAsync<double?>(requestParams);

            if (response.HasSucceeded && response.ResultObject != null)
            {
                double? result = (double?)response.ResultObject;
                ajaxResponse.IsSuccessful = true;
                ajaxResponse.Message = result.Value.ToString("N2");
            }
            else
            {
                ajaxResponse.IsSuccessful = false;
                ajaxResponse.Message = response.Error?.Message;
            }

            return Json(ajaxResponse);
        }

        /// <summary>
        /// Same flow, posted to the target-based scale endpoint; the client again receives the
        /// score as N2-formatted text, not as a number.
        /// </summary>
        [HttpPost]
        public async Task<JsonResult> CalculateTargetBasedPerformanceScoreForScale(PerformanceEvaluationFormDTO model)
        {
            AjaxResponseModel ajaxResponse = new AjaxResponseModel();

            WebApiTestUtils apiTestUtils = new WebApiTestUtils();
            Dictionary<string, List<string>> authenticationHeaderParams = apiTestUtils.GetAuthenticationHeaderParams(HttpContext.Session);

            string jsonFormat = await Task.Run(() => JsonConvert.SerializeObject(model));
            StringContent requestContent = new StringContent(jsonFormat, System.Text.Encoding.UTF8, "application/json");

            RestRequestParameter requestParams = new RestRequestParameter(
                requestUrl: TestConstants.WebApiURL + "/api/v1/performance/calculate_target_based_performance_score_for_scale/",
                requestHttpMethod: HttpMethod.Post,
                queryStringParams: null,
                requestContent: requestContent,
                responseMediaType: "message",
                headerParams: authenticationHeaderParams);

            RestServiceCallResponse response = await client.CallRestServiceAsync<double?>(requestParams);

            if (response.HasSucceeded && response.ResultObject != null)
            {
                double? result = (double?)response.ResultObject;
                ajaxResponse.IsSuccessful = true;
                ajaxResponse.Message = result.Value.ToString("N2");
            }
            else
            {
                ajaxResponse.IsSuccessful = false;
                ajaxResponse.Message = response.Error?.Message;
            }

            return Json(ajaxResponse);
        }

        /// <summary>
        /// Sends the whole evaluation form to the save endpoint and reports the outcome as an
        /// AjaxResponseModel. Success depends on HasSucceeded alone: ResultObject is never read, so
        /// an empty reply counts as success.
        /// </summary>
        [HttpPost]
        public async Task<JsonResult> SaveEvaluations(PerformanceEvaluationFormDTO model)
        {
            AjaxResponseModel ajaxResponse = new AjaxResponseModel();

            WebApiTestUtils apiTestUtils = new WebApiTestUtils();
            Dictionary<string, List<string>> authenticationHeaderParams = apiTestUtils.GetAuthenticationHeaderParams(HttpContext.Session);

            string jsonFormat = await Task.Run(() => JsonConvert.SerializeObject(model));
            StringContent requestContent = new StringContent(jsonFormat, System.Text.Encoding.UTF8, "application/json");

            RestRequestParameter requestParams = new RestRequestParameter(
                requestUrl: TestConstants.WebApiURL + "/api/v1/performance/save_evaluations/",
                requestHttpMethod: HttpMethod.Post,
                queryStringParams: null,
                requestContent: requestContent,
                responseMediaType: "message",
                headerParams: authenticationHeaderParams);

            RestServiceCallResponse response = await client.CallRestServiceAsync<StatusCodeResult>(requestParams);

            if (response.HasSucceeded)
            {
                ajaxResponse.IsSuccessful = true;
                // The success text comes from the localizer under the "OperationSuccessful" key
                // rather than from the API, so all three save actions in this controller show the
                // same message.
                ajaxResponse.Message = (string)_localizer.Get("OperationSuccessful");
            }
            else
            {
                ajaxResponse.IsSuccessful = false;
                // On failure the API's error message is passed through unchanged; it is null when
                // the response carries no error object.
                ajaxResponse.Message = response.Error?.Message;
            }

            return Json(ajaxResponse);
        }

        /// <summary>
        /// Identical to SaveEvaluations apart from the save-and-confirm endpoint path.
        /// </summary>
        [HttpPost]
        public async Task<JsonResult> SaveAndConfirmEvaluations(PerformanceEvaluationFormDTO model)
        {
            AjaxResponseModel ajaxResponse = new AjaxResponseModel();

            WebApiTestUtils apiTestUtils = new WebApiTestUtils();
            Dictionary<string, List<string>> authenticationHeaderParams = apiTestUtils.GetAuthenticationHeaderParams(HttpContext.Session);

            string jsonFormat = await Task.Run(() => JsonConvert.SerializeObject(model));
            StringContent requestContent = new StringContent(jsonFormat, System.Text.Encoding.UTF8, "application/json");

            RestRequestParameter requestParams = new RestRequestParameter(
                requestUrl: TestConstants.WebApiURL + "/api/v1/performance/save_and_confirm_evaluations/",
                requestHttpMethod: HttpMethod.Post,
                queryStringParams: null,
                requestContent: requestContent,
                responseMediaType: "message",
                headerParams: authenticationHeaderParams);

            RestServiceCallResponse response = await client.CallRestServiceAsync<StatusCodeResult>(requestParams);

            if (response.HasSucceeded)
            {
                ajaxResponse.IsSuccessful = true;
                ajaxResponse.Message = (string)_localizer.Get("OperationSuccessful");
            }
            else
            {
                ajaxResponse.IsSuccessful = false;
                ajaxResponse.Message = response.Error?.Message;
            }

            return Json(ajaxResponse);
        }

        /// <summary>
        /// This action accepts POST only. The backend
        /// call is also always a POST, with the id in the path and no body.
        /// </summary>
        [HttpPost]
        public async Task<JsonResult> LastConfirmEvaluations(int interimPeriodEmployeeId)
        {
            AjaxResponseModel ajaxResponse = new AjaxResponseModel();

            WebApiTestUtils apiTestUtils = new WebApiTestUtils();
            Dictionary<string, List<string>> authenticationHeaderParams = apiTestUtils.GetAuthenticationHeaderParams(HttpContext.Session);
            // For example, interimPeriodEmployeeId 57 becomes
            // ".../api/v1/performance/last_confirm_evaluations/57"; the value is not checked, so 0
            // or a negative id is sent as is.
            RestRequestParameter requestParams = new RestRequestParameter(
                requestUrl: TestConstants.WebApiURL + "/api/v1/performance/last_confirm_evaluations/" + interimPeriodEmployeeId,
                requestHttpMethod: HttpMethod.Post,
                queryStringParams: null,
                requestContent: null,
                responseMediaType: "message",
                headerParams: authenticationHeaderParams);

            RestServiceCallResponse response = await client.CallRestServiceAsync<StatusCodeResult>(requestParams);

            // Success and failure are mapped the same way as in the two save actions above.
            if (response.HasSucceeded)
            {
                ajaxResponse.IsSuccessful = true;
                ajaxResponse.Message = (string)_localizer.Get("OperationSuccessful");
            }
            else
            {
                ajaxResponse.IsSuccessful = false;
                ajaxResponse.Message = response.Error?.Message;
            }

            return Json(ajaxResponse);
        }

        /// <summary>
        /// Asks the API whether the realization condition is enabled for an object type and an
        /// optional condition, and returns the bare bool as JSON rather than an AjaxResponseModel.
        /// With no HTTP-method attribute, the action answers any verb. A failed call also yields
        /// false, so the caller cannot tell a failure from a real "disabled".
        /// </summary>
        public async Task<JsonResult> IsRealizationConditionEnabled(TargetGroupObjectTypeEnum objectType, TargetGroupCondEnum? condition)
        {
            bool isEnabled = false;

            WebApiTestUtils apiTestUtils = new WebApiTestUtils();
            Dictionary<string, List<string>> authenticationHeaderParams = apiTestUtils.GetAuthenticationHeaderParams(HttpContext.Session);
            // Enums travel as their underlying integer values, not their names, so the API
            // receives numbers.
            Dictionary<string, List<string>> queryStringParams = new Dictionary<string, List<string>>()
            {
                { "objectType", new List<string>(){ ((int)objectType).ToString() } }
            };
            // The condition key is added only when a value is present, so a null condition leaves
            // the key out entirely instead of sending an empty value. The query then holds only
            // the objectType pair.
            if (condition.HasValue)
            {
                queryStringParams.Add("condition", new List<string>() { ((int)condition.Value).ToString() });
            }

            string requestUrl = TestConstants.WebApiURL + "/api/v1/performance_employee_target_group_detail_condition/is_realization_condition_enabled";

            RestRequestParameter requestParams = new RestRequestParameter(
                requestUrl: requestUrl,
                requestHttpMethod: HttpMethod.Get,
                queryStringParams: queryStringParams,
                requestContent: null,
                responseMediaType: "message",
                headerParams: authenticationHeaderParams);

            RestServiceCallResponse response = await client.CallRestServiceAsync<bool>(requestParams);

            if (response.HasSucceeded && response.ResultObject != null)
            {
                // The boxed result is unboxed here; a ResultObject of any other type throws at
                // this cast.
                isEnabled = (bool)response.ResultObject;
            }

            return Json(isEnabled);
        }

        /// <summary>
        /// Asks the API whether condition operations are allowed for one interim-period employee,
        /// with the id appended to the path. Because it is private it is not routed as an action.
        /// It returns false when the call fails or yields no result, so a failure reads as "not
        /// allowed".
        /// </summary>
        private async Task<bool> IsConditionOperationsAllowedByInterimPeriodEmployeeId(int interimPeriodEmployeeId)
        {
            bool isAllowed = false;

            WebApiTestUtils apiTestUtils = new WebApiTestUtils();
            Dictionary<string, List<string>> authenticationHeaderParams = apiTestUtils.GetAuthenticationHeaderParams(HttpContext.Session);
            RestRequestParameter requestParams = new RestRequestParameter(
                requestUrl: TestConstants.WebApiURL + "/api/v1/performance/is_condition_operations_allowed_by_interim_period_employee_id/" + interimPeriodEmployeeId,
                requestHttpMethod: HttpMethod.Get,
                queryStringParams: null,
                requestContent: null,
                responseMediaType: "message",
                headerParams: authenticationHeaderParams);

            RestServiceCallResponse response = await client.CallRestServiceAsync<bool>(requestParams);

            if (response.HasSucceeded && response.ResultObject != null)
            {
                isAllowed = (bool)response.ResultObject;
            }

            return isAllowed;
        }

        /// <summary>
        /// Runs the same check keyed by the employee target group value appended to the path, and
        /// follows the same false-on-failure rule as the helper above.
        /// </summary>
        private async Task<bool> IsConditionOperationsAllowedByTargetGroupCode(int employeeTargetGroupCode)
        {
            bool isAllowed = false;

            WebApiTestUtils apiTestUtils = new WebApiTestUtils();
            Dictionary<string, List<string>> authenticationHeaderParams = apiTestUtils.GetAuthenticationHeaderParams(HttpContext.Session);
            RestRequestParameter requestParams = new RestRequestParameter(
                requestUrl: TestConstants.WebApiURL + "/api/v1/performance/is_condition_operations_allowed_by_employee_target_group_id/" + employeeTargetGroupCode,
                requestHttpMethod: HttpMethod.Get,
                queryStringParams: null,
                requestContent: null,
                responseMediaType: "message",
                headerParams: authenticationHeaderParams);

            RestServiceCallResponse response = await client.CallRestServiceAsync<bool>(requestParams);

            if (response.HasSucceeded && response.ResultObject != null)
            {
                isAllowed = (bool)response.ResultObject;
            }

            return isAllowed;
        }
    }
}
