/*
 * Forwards performance evaluation and realization-condition requests from the browser to the
 * backend Web API, then turns the replies into JSON for the browser or into plain values for other
 * actions of the controller. Every method follows one path: it builds authentication headers from
 * the current session through WebApiTestUtils, puts its input into a JSON body, a route segment or
 * query parameters, and awaits client.CallRestServiceAsync. HasSucceeded and ResultObject on the
 * reply then decide the result. Public actions mostly return an AjaxResponseModel whose Message is
 * either the localized "OperationSuccessful" text or the backend error message. Private helpers
 * fall back to false or an empty list when a call fails, so to their callers a failure looks the
 * same as a negative answer.
 */
using ObreVio.Services.Client;
using ObreVio.Service.Client;
using ObreVio.B2E.UI.Models;
using ObreVio.Objects;
using ObreVio.Objects.Attributes;
using ObreVio.Objects.Domain;
using ObreVio.Objects.Domain.Performance;
using ObreVio.Objects.Domain.General;
using ObreVio.Objects.Enums.Performance;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Localization;
using Microsoft.AspNetCore.Mvc;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using System.Threading.Tasks;
using ObreVio.Objects.Enums;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Net.Http;
using ObreVio.Objects.Domain.Employee;

namespace ObreVio.B2E.UI.Controllers.HRController
{
    [Authorize]
    public partial class PerformanceController : LHrController
    {

        /// <summary>
        /// The whole evaluation form is posted and the backend computes the score. The score goes
        /// back to the browser as formatted text in Message, not as a number, so client code has to
        /// parse it if it needs the value.
        /// </summary>
        [HttpPost]
        public async Task<JsonResult> CalculateTargetBasedPerformanceScoreForScale(PerformanceEvaluationFormDTO model)
        {
            AjaxResponseModel ajaxResponse = new AjaxResponseModel();
            WebApiTestUtils wtu = new WebApiTestUtils();
            // Headers are rebuilt from the session on every action, so each request carries
            // whatever authentication the session holds at that moment. Nothing is cached between
            // calls.
            Dictionary<string, List<string>> headerParams = wtu.GetAuthenticationHeaderParams(HttpContext.Session);

            // Serialization runs on a thread-pool thread through Task.Run. The JSON it produces is
            // what Newtonsoft gives with its default settings for the bound model.
            string jsonString = await Task.Run(() => { return JsonConvert.SerializeObject(model); });
            // The body is marked as UTF-8 application/json, so the backend receives the form as a
            // JSON document.
            var body = new StringContent(jsonString, Encoding.UTF8, "application/json");
            string apiUrl = $"{TestConstants.WebApiURL}/api/v1/performance";

            // The reply is read as a nullable double. Whether it worked and what came back are
            // then taken only from HasSucceeded and ResultObject.
            var restResponse = await client.CallRestServiceAsync<double?>(new RestRequestParameter(apiUrl: $"{TestConstants.WebApiURL}/api/v1/performance/calculate_target_based_performance_score_for_scale/",
                                                                                                   method: HttpMethod.Post,
                                                                                                   parameters: null,
                                                                                                   bodyParameters: body,
                                                                                                   resultType: "message",
                                                                                                   headerParameters: headerParams));
            // Both checks matter. A call that succeeds but returns a null or non-double payload
            // takes the failure branch. There Message is the error message, which can itself be
            // null.
            if (restResponse.HasSucceeded && (restResponse.ResultObject as double?) != null)
            {
                var result = restResponse.ResultObject as double?;
                ajaxResponse.IsSuccessful = true;
                // "N2" rounds to two places and adds group separators under the current culture,
                // so 1234.567 becomes "1,234.57" under en-US. Calling .Value is safe because the
                // check above rejected a null payload.
                ajaxResponse.Message = result.Value.ToString("N2");
            }
            else
            {
                ajaxResponse.IsSuccessful = false;
                // If Error is null, the null-conditional leaves Message null instead of throwing,
                // so the browser can get IsSuccessful false with no text.
                ajaxResponse.Message = restResponse.Error?.Message;
            }

            return Json(ajaxResponse);
        }

        /// <summary>
        /// Posts the evaluation form to save_evaluations. Any successful call is answered with the
        /// localized success text; the StatusCodeResult payload is never read.
        /// </summary>
        [HttpPost]
        public async Task<JsonResult> SaveEvaluations(PerformanceEvaluationFormDTO model)
        {
            AjaxResponseModel ajaxResponse = new AjaxResponseModel();
            WebApiTestUtils wtu = new WebApiTestUtils();
            Dictionary<string, List<string>> headerParams = wtu.GetAuthenticationHeaderParams(HttpContext.Session);

            string jsonString = await Task.Run(() => { return JsonConvert.SerializeObject(model); });
            var body = new StringContent(jsonString, Encoding.UTF8, "application/json");
            string apiUrl = $"{TestConstants.WebApiURL}/api/v1/performance";

            var restResponse = await client.CallRestServiceAsync<StatusCodeResult>(new RestRequestParameter(apiUrl: $"{TestConstants.WebApiURL}/api/v1/performance/save_evaluations/",
                                                                                                   method: HttpMethod.Post,
                                                                                                   parameters: null,
                                                                                                   bodyParameters: body,
                                                                                                   resultType: "message",
                                                                                                   headerParameters: headerParams));
            // Only HasSucceeded decides the outcome here. Unlike the score action, there is no
            // payload check, because no value is passed back.
            if (restResponse.HasSucceeded)
            {
                ajaxResponse.IsSuccessful = true;
                ajaxResponse.Message = _localizer.Get("OperationSuccessful");
            }
            else
            {
                ajaxResponse.IsSuccessful = false;
                ajaxResponse.Message = restResponse.Error?.Message;
            }

            return Json(ajaxResponse);
        }

        /// <summary>
        /// Same body, headers and reply mapping as SaveEvaluations; only the backend route differs.
        /// Which of the two actions the browser posts to picks save_and_confirm_evaluations or
        /// save_evaluations.
        /// </summary>
        [HttpPost]
        public async Task<JsonResult> SaveAndConfirmEvaluations(PerformanceEvaluationFormDTO model)
        {
            AjaxResponseModel ajaxResponse = new AjaxResponseModel();
            WebApiTestUtils wtu = new WebApiTestUtils();
            Dictionary<string, List<string>> headerParams = wtu.GetAuthenticationHeaderParams(HttpContext.Session);

            string jsonString = await Task.Run(() => { return JsonConvert.SerializeObject(model); });
            var body = new StringContent(jsonString, Encoding.UTF8, "application/json");
            string apiUrl = $"{TestConstants.WebApiURL}/api/v1/performance";

            var restResponse = await client.CallRestServiceAsync<StatusCodeResult>(new RestRequestParameter(apiUrl: $"{TestConstants.WebApiURL}/api/v1/performance/save_and_confirm_evaluations/",
                                                                                                   method: HttpMethod.Post,
                                                                                                   parameters: null,
                                                                                                   bodyParameters: body,
                                                                                                   resultType: "message",
                                                                                                   headerParameters: headerParams));
            if (restResponse.HasSucceeded)
            {
                ajaxResponse.IsSuccessful = true;
                ajaxResponse.Message = _localizer.Get("OperationSuccessful");
            }
            else
            {
                ajaxResponse.IsSuccessful = false;
                ajaxResponse.Message = restResponse.Error?.Message;
            }

            return Json(ajaxResponse);
        }

        /// <summary>
        /// This action answers POST only. It always issues a POST to the backend with the id in
        /// the route and no body.
        /// </summary>
        [HttpPost]
        public async Task<JsonResult> LastConfirmEvaluations(int interimPeriodEmployeeId)
        {
            // Unlike the save actions, nothing from the evaluation form reaches the backend here;
            // the interim period employee id is the only input.
            AjaxResponseModel ajaxResponse = new AjaxResponseModel();
            WebApiTestUtils wtu = new WebApiTestUtils();
            Dictionary<string, List<string>> headerParams = wtu.GetAuthenticationHeaderParams(HttpContext.Session);

            // The id is written into the path as plain integer text, e.g. 42 gives
            // ".../last_confirm_evaluations/42". A value of 0 or a negative id is sent as is, with
            // no local check.
            var restResponse = await client.CallRestServiceAsync<StatusCodeResult>(new RestRequestParameter(apiUrl: $"{TestConstants.WebApiURL}/api/v1/performance/last_confirm_evaluations/{interimPeriodEmployeeId.ToString()}",
                                                                                     method: HttpMethod.Post,
                                                                                     parameters: null,
                                                                                     bodyParameters: null,
                                                                                     resultType: "message",
                                                                                     headerParameters: headerParams));
            // As in the save actions, success is judged only by HasSucceeded and the payload is
            // ignored.
            if (restResponse.HasSucceeded)
            {
                ajaxResponse.IsSuccessful = true;
                ajaxResponse.Message = _localizer.Get("OperationSuccessful");
            }
            else
            {
                ajaxResponse.IsSuccessful = false;
                ajaxResponse.Message = restResponse.Error?.Message;
            }

            return Json(ajaxResponse);
        }


        /// <summary>
        /// With no HTTP verb attribute, ASP.NET Core lets this action answer any method, GET
        /// included. It returns a bare JSON boolean rather than an AjaxResponseModel, and any
        /// failure gives false.
        /// </summary>
        public async Task<JsonResult> IsRealizationConditionEnabled(TargetGroupObjectTypeEnum objectType, TargetGroupCondEnum? condition)
        {
            bool isEnabled = false;
            WebApiTestUtils wtu = new WebApiTestUtils();
            Dictionary<string, List<string>> headerParams = wtu.GetAuthenticationHeaderParams(HttpContext.Session);

            // Enums travel as their integer values. objectType is always present, while condition
            // is added only when it has a value, so a null condition leaves the query key out
            // instead of sending it empty.
            var parameters = new Dictionary<string, List<string>>()
            {
                { "objectType", new List<string>(){( (int)objectType).ToString() } }
            };
            if (condition.HasValue)
            {
                parameters.Add("condition", new List<string>() { ((int)condition.Value).ToString() });
            }
            // A GET with query parameters and no body. The dictionary form lets one key carry
            // several values, but each key here carries exactly one.
            var restResponse = await client.CallRestServiceAsync<bool>(new RestRequestParameter(apiUrl: $"{TestConstants.WebApiURL}/api/v1/performance_employee_target_group_detail_condition/is_realization_condition_enabled",
                                                                                   method: HttpMethod.Get,
                                                                                   parameters: parameters,
                                                                                   bodyParameters: null,
                                                                                   resultType: "message",
                                                                                   headerParameters: headerParams));
            // The payload is tested with "as bool?" before it is unboxed, because casting a null
            // ResultObject straight to bool would throw.
            if (restResponse.HasSucceeded && (restResponse.ResultObject as bool?) != null)
            {
                isEnabled = (bool)restResponse.ResultObject;
            }

            // isEnabled starts as false, so a failed call, an odd payload and a real "disabled"
            // answer all serialize to the same false.
            return Json(isEnabled);
        }

        /// <summary>
        /// Asks whether condition operations are allowed for one interim period employee, passing
        /// the id in the route. It returns false on any failure or non-boolean payload, so errors
        /// count as "not allowed".
        /// </summary>
        private async Task<bool> IsConditionOperationsAllowedByInterimPeriodEmployeeId(int interimPeriodEmployeeId)
        {
            bool isAllowed = false;
            WebApiTestUtils wtu = new WebApiTestUtils();
            Dictionary<string, List<string>> headerParams = wtu.GetAuthenticationHeaderParams(HttpContext.Session);


            var restResponse = await client.CallRestServiceAsync<bool>(new RestRequestParameter(apiUrl: $"{TestConstants.WebApiURL}/api/v1/performance/is_condition_operations_allowed_by_interim_period_employee_id/{interimPeriodEmployeeId.ToString()}",
                                                                                   method: HttpMethod.Get,
                                                                                   parameters: null,
                                                                                   bodyParameters: null,
                                                                                   resultType: "message",
                                                                                   headerParameters: headerParams));
            if (restResponse.HasSucceeded && (restResponse.ResultObject as bool?) != null)
            {
                isAllowed = (bool)restResponse.ResultObject;
            }

            return isAllowed;
        }

        /// <summary>
        /// Same check and fallback as the interim period variant, but employeeTargetGroupCode goes
        /// into the route of the employee_target_group_id endpoint. Failures again come back as
        /// false.
        /// </summary>
        private async Task<bool> IsConditionOperationsAllowedByTargetGroupCode(int employeeTargetGroupCode)
        {
            bool isAllowed = false;
            WebApiTestUtils wtu = new WebApiTestUtils();
            Dictionary<string, List<string>> headerParams = wtu.GetAuthenticationHeaderParams(HttpContext.Session);

            var restResponse = await client.CallRestServiceAsync<bool>(new RestRequestParameter(apiUrl: $"{TestConstants.WebApiURL}/api/v1/performance/is_condition_operations_allowed_by_employee_target_group_id/{employeeTargetGroupCode.ToString()}",
                                                                                   method: HttpMethod.Get,
                                                                                   parameters: null,
                                                                                   bodyParameters: null,
                                                                                   resultType: "message",
                                                                                   headerParameters: headerParams));
            if (restResponse.HasSucceeded && (restResponse.ResultObject as bool?) != null)
            {
                isAllowed = (bool)restResponse.ResultObject;
            }

            return isAllowed;
        }

        /// <summary>
        /// Loads the realization conditions of one target group detail. The result is never null:
        /// on failure the empty list created first is returned, so callers can iterate it without a
        /// null check.
        /// </summary>
        private async Task<List<PerformanceEmployeeTargetGroupDetailConditionDTO>> GetRealizationConditionList(int employeeTargetGroupDetId)
        {
            List<PerformanceEmployeeTargetGroupDetailConditionDTO> resultList = new List<PerformanceEmployeeTargetGroupDetailConditionDTO>();
            WebApiTestUtils wtu = new WebApiTestUtils();
            Dictionary<string, List<string>> headerParams = wtu.GetAuthenticationHeaderParams(HttpContext.Session);


            var restResponse = await client.CallRestServiceAsync<List<PerformanceEmployeeTargetGroupDetailConditionDTO>>(new RestRequestParameter(apiUrl: $"{TestConstants.WebApiURL}/api/v1/performance_employee_target_group_detail_condition/get_by_employee_target_group_det_id/{employeeTargetGroupDetId.ToString()}",
                                                                                   method: HttpMethod.Get,
                                                                                   parameters: null,
                                                                                   bodyParameters: null,
                                                                                   resultType: "message",
                                                                                   headerParameters: headerParams));
            // The "as" test filters both a failed call and a null payload. Only a real list
            // replaces the empty default.
            if (restResponse.HasSucceeded && (restResponse.ResultObject as List<PerformanceEmployeeTargetGroupDetailConditionDTO>) != null)
            {
                resultList = (List<PerformanceEmployeeTargetGroupDetailConditionDTO>)restResponse.ResultObject;
            }

            return resultList;
        }

        /// <summary>
        /// Removes one realization condition with an HTTP DELETE whose last route segment is the
        /// id. The reply mapping is the same as in the save actions, with the branches in the
        /// opposite order.
        /// </summary>
        [HttpPost]
        public async Task<JsonResult> DeleteRealizationCondition(int id)
        {
            AjaxResponseModel ajaxResponseModel = new AjaxResponseModel();
            WebApiTestUtils wtu = new WebApiTestUtils();
            Dictionary<string, List<string>> headerParams = wtu.GetAuthenticationHeaderParams(HttpContext.Session);


            var restResponse = await client.CallRestServiceAsync<StatusCodeResult>(new RestRequestParameter(apiUrl: $"{TestConstants.WebApiURL}/api/v1/performance_employee_target_group_detail_condition/{id.ToString()}",
                                                                                   method: HttpMethod.Delete,
                                                                                   parameters: null,
                                                                                   bodyParameters: null,
                                                                                   resultType: "message",
                                                                                   headerParameters: headerParams));
            // The negated test puts the failure branch first. The pairing of IsSuccessful with a
            // message is the same as elsewhere.
            if (!restResponse.HasSucceeded)
            {
                ajaxResponseModel.IsSuccessful = false;
                ajaxResponseModel.Message = restResponse.Error?.Message;
            }
            else
            {
                ajaxResponseModel.IsSuccessful = true;
                ajaxResponseModel.Message = _localizer.Get("OperationSuccessful");
            }

            return Json(ajaxResponseModel);
        }

        /// <summary>
        /// Fetches the operator choices as SelectListItemDTO items from the backend. It yields an
        /// empty list instead of null when the call fails or returns no list.
        /// </summary>
        private async Task<List<SelectListItemDTO>> GetOperatorSelectList()
        {
            List<SelectListItemDTO> resultList = new List<SelectListItemDTO>();
            WebApiTestUtils wtu = new WebApiTestUtils();
            Dictionary<string, List<string>> headerParams = wtu.GetAuthenticationHeaderParams(HttpContext.Session);


            var restResponse = await client.CallRestServiceAsync<List<SelectListItemDTO>>(new RestRequestParameter(apiUrl: $"{TestConstants.WebApiURL}/api/v1/performance_employee_target_group_detail_condition/get_operator_select_list",
                                                                                   method: HttpMethod.Get,
                                                                                   parameters: null,
                                                                                   bodyParameters: null,
                                                                                   resultType: "message",
                                                                                   headerParameters: headerParams));
            if (restResponse.HasSucceeded && (restResponse.ResultObject as List<SelectListItemDTO>) != null)
            {
                resultList = (List<SelectListItemDTO>)restResponse.ResultObject;
            }

            return resultList;
        }

        /// <summary>
        /// Posts the full condition list to the validate route, with the target group id in the
        /// path. Its only output is a ModelState error under "ConditionValidationError". It returns
        /// nothing, and on success it leaves existing ModelState entries untouched.
        /// </summary>
        private async Task ValidateConditions(int employeeTargetGroupId, List<PerformanceEmployeeTargetGroupDetailConditionDTO> realizationConditionList)
        {
            WebApiTestUtils wtu = new WebApiTestUtils();
            Dictionary<string, List<string>> headerParams = wtu.GetAuthenticationHeaderParams(HttpContext.Session);

            // The list is serialized as a JSON array, so an empty list is sent as "[]", and
            // Newtonsoft writes a null list as "null".
            string jsonString = await Task.Run(() => { return JsonConvert.SerializeObject(realizationConditionList); });
            var body = new StringContent(jsonString, Encoding.UTF8, "application/json");

            // Unlike the other actions, the URL is built once into apiUrl and then passed to the
            // request, so the route segment holds the group id as integer text.
            string apiUrl = $"{TestConstants.WebApiURL}/api/v1/performance_employee_target_group_detail_condition/validate/{employeeTargetGroupId.ToString()}";

            var restResponse = await client.CallRestServiceAsync<StatusCodeResult>(
                new RestRequestParameter(apiUrl: apiUrl,
                                         method: HttpMethod.Post,
                                         parameters: null,
                                         bodyParameters: body,
                                         resultType: "message",
                                         headerParameters: headerParams));
            if (!restResponse.HasSucceeded)
            {
                // The backend error message may be null here; an empty message is added then, so
                // ModelState becomes invalid either way.
                this.ModelState.AddModelError("ConditionValidationError", restResponse.Error?.Message ?? string.Empty);
            }
        }

        /// <summary>
        /// Turns a realization value into an evaluation score for one target group detail through a
        /// GET with query parameters. Like IsRealizationConditionEnabled, it has no verb attribute,
        /// so routing accepts any method.
        /// </summary>
        public async Task<JsonResult> GetEvaluationScoreByRealizationValue(int employeeTargetGroupDetId, double realizationValue)
        {
            WebApiTestUtils wtu = new WebApiTestUtils();
            Dictionary<string, List<string>> headerParams = wtu.GetAuthenticationHeaderParams(HttpContext.Session);

            // Both values are turned into query strings with ToString(). The realization value is
            // formatted with the invariant culture, so 2.5 is sent as "2.5" under every request
            // culture.
            var parameters = new Dictionary<string, List<string>>()
            {
                { "employeeTargetGroupDetId", new List<string>(){( employeeTargetGroupDetId).ToString() } },
                { "realizationValue", new List<string>(){( realizationValue).ToString(CultureInfo.InvariantCulture) } }
            };

            // The reply is requested as a non-nullable double, but ResultObject is still tested
            // with "as double?" below, so a null payload is treated as a failure.
            var restResponse = await client.CallRestServiceAsync<double>(new RestRequestParameter(apiUrl: $"{TestConstants.WebApiURL}/api/v1/performance_employee_target_group_detail_condition/get_evaluation_score_by_realization_value",
                                                                                   method: HttpMethod.Get,
                                                                                   parameters: parameters,
                                                                                   bodyParameters: null,
                                                                                   resultType: "message",
                                                                                   headerParameters: headerParams));

            // The response model is created after the call, and only the success branch adds
            // CustomInfoModel, so a failed reply has no Data dictionary.
            AjaxResponseModel result = new AjaxResponseModel();
            if (restResponse.HasSucceeded && (restResponse.ResultObject as double?) != null)
            {
                result.IsSuccessful = true;
                result.CustomInfoModel = new CustomInfoModel();
                // The score is stored as a string under the key "EvaluationScore", formatted by
                // ToString() with the current culture's number format and not rounded to two
                // places as the scale score is.
                result.CustomInfoModel.Data["EvaluationScore"] = ((double)restResponse.ResultObject).ToString();

            }
            else
            {
                // On failure only Message is filled, from the backend error if there is one.
                // IsSuccessful is not assigned in this branch.
                result.Message = restResponse.Error?.Message;
            }

            return Json(result);
        }
    }
}
