/*
 * Reads performance-review data from a Web API: employee target group details, target scales,
 * interim periods, group conditions and two permission flags based on those conditions. It also
 * posts the final confirmation of evaluations. Every method takes its authentication headers from
 * the current HttpContext.Session, builds a URL from TestConstants.WebApiURL and a resource path,
 * and sends the request through this.client.CallRestServiceAsync. The query methods cast
 * ResultObject only when the call succeeded and returned a non-null object. Otherwise each falls
 * back to null, a new empty object, an empty list or false, so callers must know which fallback
 * applies.
 */
using ObreVio.Services.Client;
using System;
using System.Collections.Generic;
using System.Dynamic;
using System.Net.Http;
using System.Threading.Tasks;
using ObreVio.B2E.UI.Models;
using ObreVio.Objects.Attributes;
using ObreVio.Objects.Domain.Performance;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;

namespace ObreVio.B2E.UI.Controllers.HRController
{
    [Authorize]
    public partial class PerformanceController : LHrController
    {
        #region Employee Target Group Detail

        /// <summary>
        /// The id is joined to the path as a single segment. On failure this method returns null
        /// rather than an empty object, so callers must check for null before using the result.
        /// </summary>
        public async Task<PerformanceEmployeeTargetGroupDetailDTO> GetPerformanceEmployeeTargetGroupDetail( decimal employeeTargetGroupDetId)
        {
            WebApiTestUtils wau = new WebApiTestUtils();
            // Headers are built from the session on each call, so these methods need an active
            // session, including when they are called from other actions.
            var headerParam = wau.GetAuthenticationHeaderParams(HttpContext.Session);
            RestRequestParameter reqParam = new RestRequestParameter(TestConstants.WebApiURL + "/api/v1/performance_employee_target_group_detail/" + employeeTargetGroupDetId, HttpMethod.Get, null, null, "message", headerParam);
            RestServiceCallResponse response = await this.client.CallRestServiceAsync<PerformanceEmployeeTargetGroupDetailDTO>(reqParam);
            if (response.HasSucceeded && response.ResultObject != null)
            {
                return (PerformanceEmployeeTargetGroupDetailDTO)response.ResultObject;
            }
            return null;
        }

        public async Task<List<PerformanceEmployeeTargetScaleDTO>> GetPerformanceEmployeeTargetScales(string employeeTargetGroupCode, decimal? employeeTargetGroupDetId)
        {
            WebApiTestUtils wau = new WebApiTestUtils();
            var headerParam = wau.GetAuthenticationHeaderParams(HttpContext.Session);
            // Both values go as query parameters, each as a one-item list. employeeTargetGroupCode
            // must not be null, because ToString is called on it directly. A null
            // employeeTargetGroupDetId becomes an empty string through the nullable ToString, so
            // that parameter is still sent, with no value.
            Dictionary<string, List<string>> queryParams = new Dictionary<string, List<string>>() { { "employeeTargetGroupCode", new List<string>() { employeeTargetGroupCode.ToString() } }, { "employeeTargetGroupDetId", new List<string>() { employeeTargetGroupDetId.ToString() } } };
            RestRequestParameter reqParam = new RestRequestParameter(TestConstants.WebApiURL + "/api/v1/performance_employee_target_scale", HttpMethod.Get, queryParams, null, "message", headerParam);
            RestServiceCallResponse response = await this.client.CallRestServiceAsync<List<PerformanceEmployeeTargetScaleDTO>>(reqParam);
            if (response.HasSucceeded && response.ResultObject != null)
            {
                return (List<PerformanceEmployeeTargetScaleDTO>)response.ResultObject;
            }

            // On failure callers get an empty list and can enumerate it without a null check, but
            // they cannot tell a failed call from a group with no scales.
            return new List<PerformanceEmployeeTargetScaleDTO>();
        }

        public async Task<PerformanceInterimPeriodDTO> GetPerformanceInterimPeriod(decimal interimPeriodId)
        {
            // This starts as a new default DTO, so a failed call yields an object with default
            // field values instead of null.
            PerformanceInterimPeriodDTO interimPeriodDto = new PerformanceInterimPeriodDTO();
            WebApiTestUtils wau = new WebApiTestUtils();
            var headerParam = wau.GetAuthenticationHeaderParams(HttpContext.Session);
            RestRequestParameter reqParam = new RestRequestParameter(TestConstants.WebApiURL + "/api/v1/performance_interim_period/" + interimPeriodId, HttpMethod.Get, null, null, "message", headerParam);
            RestServiceCallResponse response = await this.client.CallRestServiceAsync<PerformanceInterimPeriodDTO>(reqParam);
            if (response.HasSucceeded && response.ResultObject != null)
            {
                interimPeriodDto = (PerformanceInterimPeriodDTO)response.ResultObject;
            }

            return interimPeriodDto;
        }

        public async Task<List<PerformanceEmployeeTargetGroupDetailConditionDTO>> GetEmployeeTargetGroupConditions(decimal employeeTargetGroupDetId)
        {
            // The empty list is returned unchanged when the call fails or returns nothing.
            List<PerformanceEmployeeTargetGroupDetailConditionDTO> conditions = new List<PerformanceEmployeeTargetGroupDetailConditionDTO>();
            WebApiTestUtils wau = new WebApiTestUtils();
            var headerParam = wau.GetAuthenticationHeaderParams(HttpContext.Session);
            RestRequestParameter reqParam = new RestRequestParameter(TestConstants.WebApiURL + "/api/v1/performance_employee_target_group_detail_condition/get_by_employee_target_group_det_id/" + employeeTargetGroupDetId, HttpMethod.Get, null, null, "message", headerParam);
            RestServiceCallResponse response = await this.client.CallRestServiceAsync<List<PerformanceEmployeeTargetGroupDetailConditionDTO>>(reqParam);
            if (response.HasSucceeded && response.ResultObject != null)
            {
                conditions = (List<PerformanceEmployeeTargetGroupDetailConditionDTO>)response.ResultObject;
            }

            return conditions;
        }
        #endregion

        public async Task<bool> IsEmployeeFeedbacksAllowedByCondition(decimal interimPeriodEmployeeId)
        {
            // The false default means any failed call or null result denies the feedback
            // operation, so a permission check fails closed.
            bool result = false;
            WebApiTestUtils wau = new WebApiTestUtils();
            var headerParam = wau.GetAuthenticationHeaderParams(HttpContext.Session);
            RestRequestParameter reqParam = new RestRequestParameter(TestConstants.WebApiURL + "/api/v1/performance/is_condition_operations_allowed_by_interim_period_employee_id/" + interimPeriodEmployeeId, HttpMethod.Get, null, null, "message", headerParam);
            RestServiceCallResponse response = await this.client.CallRestServiceAsync<bool>(reqParam);

            if (response.HasSucceeded && response.ResultObject != null)
            {
                result = (bool)response.ResultObject;
            }

            return result;
        }

        /// <summary>
        /// The decimal argument is placed into the path segment of the endpoint that is keyed by
        /// target group id. As above, failure yields false.
        /// </summary>
        public async Task<bool> IsEmployeeTargetScalesAllowedByCondition(decimal employeeTargetGroupCode)
        {
            bool result = false;
            WebApiTestUtils wau = new WebApiTestUtils();
            var headerParam = wau.GetAuthenticationHeaderParams(HttpContext.Session);
            RestRequestParameter reqParam = new RestRequestParameter(TestConstants.WebApiURL + "/api/v1/performance/is_condition_operations_allowed_by_employee_target_group_id/" + employeeTargetGroupCode, HttpMethod.Get, null, null, "message", headerParam);
            RestServiceCallResponse response = await this.client.CallRestServiceAsync<bool>(reqParam);

            if (response.HasSucceeded && response.ResultObject != null)
            {
                result = (bool)response.ResultObject;
            }

            return result;
        }


        /// <summary>
        /// Posts with no body and no query parameters. Only HasSucceeded is examined and any
        /// returned object is ignored. The outcome is wrapped in an AjaxResponseModel and returned
        /// as JSON.
        /// </summary>
        public async Task<JsonResult> LastConfirmEvaluations(decimal interimPeriodEmployeeId)
        {
            AjaxResponseModel model = new AjaxResponseModel();
            WebApiTestUtils wau = new WebApiTestUtils();
            var headerParam = wau.GetAuthenticationHeaderParams(HttpContext.Session);

            RestRequestParameter reqParam = new RestRequestParameter(TestConstants.WebApiURL + "/api/v1/performance/last_confirm_evaluations/" + interimPeriodEmployeeId, HttpMethod.Post, null, null, "message", headerParam);
            RestServiceCallResponse response = await this.client.CallRestServiceAsync<Microsoft.AspNetCore.Mvc.StatusCodeResult>(reqParam);
            if (response.HasSucceeded)
            {
                model.IsSuccessful = true;
                // The success text comes from the localizer under the "OperationSuccessful" key,
                // not from the API response.
                model.Message = (string)_localizer.Get("OperationSuccessful");
            }
            else
            {
                model.IsSuccessful = false;
                // If the failed response has no Error, the null-conditional leaves Message null,
                // and the JSON then carries IsSuccessful false with a null message.
                model.Message = response.Error?.Message;
            }


            return Json(model);
        }
    }
}
