/*
 * Forwards performance-evaluation and target-group condition requests from the UI to a Web API
 * over REST. Each action reads authentication headers from the HTTP session, builds an endpoint
 * URL on TestConstants.WebApiURL and awaits client.CallRestServiceAsync. Actions that change data
 * (save, last confirm, delete a condition) return an AjaxResponseModel as JSON, carrying either a
 * localized success message or the service's error text. Query methods return a bool or a list
 * directly and fall back to false or an empty list when the call fails or yields null, so a caller
 * cannot tell a failed call from a real negative or empty answer. The actions share no state
 * beyond the client and _localizer members and the session.
 */
using ObreVio.Services.Client;
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using ObreVio.B2E.UI.Models;
using ObreVio.Objects.Attributes;
using ObreVio.Objects.Domain.General;
using ObreVio.Objects.Domain.Performance;
using ObreVio.Objects.Enums;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace ObreVio.B2E.UI.Controllers.HRController
{
    [Authorize]
    public partial class PerformanceController : LHrController
    {
        /// <summary>
        /// Sends the whole evaluation form as the request body to the save-and-confirm endpoint,
        /// unlike the other actions here, which pass only an id in the URL.
        /// </summary>
        public async Task<JsonResult> Save([FromBody] PerformanceEvaluationFormDTO model)
        {
            AjaxResponseModel response = new AjaxResponseModel();
            WebApiTestUtils utils = new WebApiTestUtils();
            Dictionary<string, List<string>> headersValues = utils.GetAuthenticationHeaderParams(HttpContext.Session);
            // Serialization runs on a thread-pool thread; the awaited string is what a direct
            // SerializeObject call would produce, and it is sent as UTF-8 with the
            // application/json content type.
            string jsonString = await Task.Run(() => JsonConvert.SerializeObject(model));
            StringContent httpContent = new StringContent(jsonString, Encoding.UTF8, "application/json");

            string operationUrl = TestConstants.WebApiURL + "/api/v1/performance/save_and_confirm_evaluations/";

            // Every call in this file passes null as the third argument and "message" as the
            // fifth; only the URL, HTTP method, body and headers vary.
            RestRequestParameter reqParam = new RestRequestParameter(operationUrl, HttpMethod.Post, null, httpContent, "message", headersValues);

            RestServiceCallResponse respObj = await client.CallRestServiceAsync<StatusCodeResult>(reqParam);

            if (respObj.HasSucceeded)
            {
                response.IsSuccessful = true;
                response.Message = _localizer.Get("OperationSuccessful");
            }
            else
            {
                response.IsSuccessful = false;
                // If the failed response has no Error object, the null-conditional yields a null
                // Message, so the client gets IsSuccessful false with no text.
                response.Message = respObj.Error?.Message;
            }

            return Json(response);
        }

        /// <summary>
        /// Posts with no body; the id is the last path segment, so an id of 42 targets
        /// .../last_confirm_evaluations/42.
        /// </summary>
        public async Task<JsonResult> SaveLastConfirmEvaluations(int interimPeriodEmployeeId)
        {
            AjaxResponseModel response = new AjaxResponseModel();
            WebApiTestUtils utils = new WebApiTestUtils();
            Dictionary<string, List<string>> headersValues = utils.GetAuthenticationHeaderParams(HttpContext.Session);
            RestRequestParameter reqParam = new RestRequestParameter(TestConstants.WebApiURL + "/api/v1/performance/last_confirm_evaluations/" + interimPeriodEmployeeId, HttpMethod.Post, null, null, "message", headersValues);

            RestServiceCallResponse respObj = await client.CallRestServiceAsync<StatusCodeResult>(reqParam);

            if (respObj.HasSucceeded)
            {
                response.IsSuccessful = true;
                response.Message = _localizer.Get("OperationSuccessful");
            }
            else
            {
                response.IsSuccessful = false;
                response.Message = respObj.Error?.Message;
            }

            return Json(response);
        }


        /// <summary>
        /// Starts from false, so a failed call or a null result both read as "not allowed"; true is
        /// returned only when the service succeeds and returns true.
        /// </summary>
        public async Task<bool> IsConditionOperationsAllowedByIntPeriodEmpID(int interimPeriodEmployeeId)
        {
            bool result = false;
            WebApiTestUtils utils = new WebApiTestUtils();
            Dictionary<string, List<string>> headersValues = utils.GetAuthenticationHeaderParams(HttpContext.Session);
            RestRequestParameter reqParam = new RestRequestParameter(TestConstants.WebApiURL + "/api/v1/performance/is_condition_operations_allowed_by_interim_period_employee_id/" + interimPeriodEmployeeId, HttpMethod.Get, null, null, "message", headersValues);

            var respObj = await client.CallRestServiceAsync<bool>(reqParam);
            if (respObj.HasSucceeded && respObj.ResultObject != null)
            {
                // ResultObject is checked for null first because unboxing a null into bool would
                // throw.
                result = (bool)respObj.ResultObject;
            }
            return result;
        }

        /// <summary>
        /// The argument is named as a code but is appended to the path segment that ends in
        /// _employee_target_group_id, so it must hold the id value the service expects there.
        /// </summary>
        public async Task<bool> IsConditionOperationsAllowedByEmployeeTargetGroupId(int employeeTargetGroupCode)
        {
            bool result = false;
            WebApiTestUtils utils = new WebApiTestUtils();
            Dictionary<string, List<string>> headersValues = utils.GetAuthenticationHeaderParams(HttpContext.Session);
            RestRequestParameter reqParam = new RestRequestParameter(TestConstants.WebApiURL + "/api/v1/performance/is_condition_operations_allowed_by_employee_target_group_id/" + employeeTargetGroupCode, HttpMethod.Get, null, null, "message", headersValues);

            var respObj = await client.CallRestServiceAsync<bool>(reqParam);
            if (respObj.HasSucceeded && respObj.ResultObject != null)
            {
                result = (bool)respObj.ResultObject;
            }
            return result;
        }
        /// <summary>
        /// Returns the conditions of one employee target group detail; the list starts empty so
        /// callers always get a non-null list, even when the call fails.
        /// </summary>
        public async Task<List<PerformanceEmployeeTargetGroupDetailConditionDTO>> GetRealizationConditionListByEmployeeTgDetId(int employeeTargetGroupDetId)
        {
            List<PerformanceEmployeeTargetGroupDetailConditionDTO> realizationConditionList = new List<PerformanceEmployeeTargetGroupDetailConditionDTO>();
            WebApiTestUtils utils = new WebApiTestUtils();
            Dictionary<string, List<string>> headersValues = utils.GetAuthenticationHeaderParams(HttpContext.Session);
            string uri = TestConstants.WebApiURL + "/api/v1/performance_employee_target_group_detail_condition/get_by_employee_target_group_det_id/" + employeeTargetGroupDetId;
            RestRequestParameter reqParam = new RestRequestParameter(uri, HttpMethod.Get, null, null, "message", headersValues);
            var respObj = await client.CallRestServiceAsync<List<PerformanceEmployeeTargetGroupDetailConditionDTO>>(reqParam);
            if (respObj.HasSucceeded && respObj.ResultObject != null)
            {
                realizationConditionList = (List<PerformanceEmployeeTargetGroupDetailConditionDTO>)respObj.ResultObject;
            }

            return realizationConditionList;
        }

        /// <summary>
        /// Deletes one condition by appending its id to the resource path and using HTTP DELETE;
        /// the response shape matches the other mutating actions, only the branch order differs.
        /// </summary>
        public async Task<JsonResult> DeleteEmployeeTgDetCondition(int id)
        {
            AjaxResponseModel response = new AjaxResponseModel();
            WebApiTestUtils utils = new WebApiTestUtils();
            Dictionary<string, List<string>> headersValues = utils.GetAuthenticationHeaderParams(HttpContext.Session);
            string uri = TestConstants.WebApiURL + "/api/v1/performance_employee_target_group_detail_condition/" + id;
            RestRequestParameter reqParam = new RestRequestParameter(uri, HttpMethod.Delete, null, null, "message", headersValues);
            var respObj = await client.CallRestServiceAsync<StatusCodeResult>(reqParam);
            if (!respObj.HasSucceeded)
            {
                response.IsSuccessful = false;
                // The service's error text is passed through unchanged, while success uses the
                // localized "OperationSuccessful" string.
                response.Message = respObj.Error?.Message;
            }
            else
            {

                response.IsSuccessful = true;
                response.Message = _localizer.Get("OperationSuccessful");
            }

            return Json(response);
        }

        /// <summary>
        /// Takes no input and fetches the operator choices for the condition editor; a failed or
        /// null response yields an empty list rather than an exception.
        /// </summary>
        public async Task<List<SelectListItemDTO>> GetConditionOperatorList()
        {
            List<SelectListItemDTO> operatorList = new List<SelectListItemDTO>();
            WebApiTestUtils utils = new WebApiTestUtils();
            Dictionary<string, List<string>> headersValues = utils.GetAuthenticationHeaderParams(HttpContext.Session);
            string uri = TestConstants.WebApiURL + "/api/v1/performance_employee_target_group_detail_condition/get_operator_select_list";
            RestRequestParameter reqParam = new RestRequestParameter(uri, HttpMethod.Get, null, null, "message", headersValues);
            var respObj = await client.CallRestServiceAsync<List<SelectListItemDTO>>(reqParam);
            if (respObj.HasSucceeded && respObj.ResultObject != null)
            {
                operatorList = (List<SelectListItemDTO>)respObj.ResultObject;
            }

            return operatorList;
        }
    }
}
