/*
 * Passes performance-evaluation AJAX requests from the UI to the Web API and shapes the replies
 * for the browser. Every action reads authentication headers from the session through
 * WebApiTestUtils, builds a RestRequestParameter for a POST to a path under
 * TestConstants.WebApiURL, and sends it through the controller's client member. The three score
 * actions serialize the posted form to JSON and return the computed number, formatted to two
 * decimals, inside an AjaxResponseModel. The two confirmation actions send only an id in the URL
 * and report success or the error message. The explanation action posts a small JSON object and
 * returns the explanation text itself rather than an AjaxResponseModel.
 */
using ObreVio.Services.Client;
using System;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Threading.Tasks;
using HtmlAgilityPack;
using ObreVio.B2E.UI.Helpers;
using ObreVio.B2E.UI.Controllers.HRController;
using ObreVio.Objects.Domain.Employee;
using ObreVio.B2E.UI.Models;
using ObreVio.Objects.Attributes;
using ObreVio.Objects.Domain.Recruitment;
using ObreVio.Objects.Domain.Organization;
using ObreVio.Objects.Domain.Performance;
using Newtonsoft.Json;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Http.Features;
using Microsoft.AspNetCore.Localization;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.Rendering;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.Localization;
using Microsoft.Extensions.Options;
using Newtonsoft.Json.Linq;


namespace ObreVio.B2E.UI.Controllers.HRController
{
    [Authorize]
    public partial class PerformanceController : LHrController
    {
        /// <summary>
        /// Asks the API for a target-based score from the posted evaluation form and returns it as
        /// display text; the two following actions use the same steps and differ only in the
        /// endpoint path.
        /// </summary>
        [LMenuItemName("IndividualPerformanceIndividualEvaluation", "Individual Performance")]
        [LMenuActiveNameAttribute("IndividualPerformance")]
        public async Task<IActionResult> CalculateTargetBasedPerformanceScoreForScore(PerformanceEvaluationFormDTO model)
        {
            var response = new AjaxResponseModel();

            var testUtils = new WebApiTestUtils();
            // Headers are taken from the current session, so the API call carries the signed-in
            // user's credentials rather than any held by the controller.
            var headers = testUtils.GetAuthenticationHeaderParams(HttpContext.Session);

            // The whole form is sent as the JSON body; which of its fields matter is decided by
            // the API endpoint, not here.
            var strContent = await Task.Run(() => JsonConvert.SerializeObject(model));
            HttpContent content = new StringContent(strContent, Encoding.UTF8, "application/json");

            var url = TestConstants.WebApiURL + "/api/v1/performance";
            // The trailing slash is part of the endpoint path, and the local url variable above is
            // not used in the request.
            var requestParameter = new RestRequestParameter(TestConstants.WebApiURL + "/api/v1/performance/calculate_target_based_performance_score_for_score/", HttpMethod.Post, null, content, "message", headers);
            var result = await this.client.CallRestServiceAsync<double?>(requestParameter);
            // A successful call with a null result is treated as a failure, so the Value access
            // below can never meet a null.
            if (result.HasSucceeded && result.ResultObject != null)
            {
                var value = (double?) result.ResultObject;
                response.IsSuccessful = true;
                // N2 uses the current culture and rounds to two decimals, so 87.456 becomes
                // "87.46" and, under an English culture, 1234.5 becomes "1,234.50"; the client
                // receives text, not a number.
                response.Message = value.Value.ToString("N2");
            }
            else
            {
                response.IsSuccessful = false;
                // Message may be null when the call failed without an error object, and
                // IsSuccessful false is then the only signal.
                response.Message = result.Error?.Message;
            }

            return Json(response);
        }
        
        /// <summary>
        /// Same flow as the target-based action, but the API scores the form on the group-based
        /// scale rather than as a score.
        /// </summary>
        [LMenuItemName("IndividualPerformanceIndividualEvaluation", "Individual Performance")]
        [LMenuActiveNameAttribute("IndividualPerformance")]
        public async Task<IActionResult> CalculateTargetGroupBasedPerformanceScoreForScale(PerformanceEvaluationFormDTO model)
        {
            var response = new AjaxResponseModel();

            var testUtils = new WebApiTestUtils();
            var headers = testUtils.GetAuthenticationHeaderParams(HttpContext.Session);

            var strContent = await Task.Run(() => JsonConvert.SerializeObject(model));
            HttpContent content = new StringContent(strContent, Encoding.UTF8, "application/json");

            var url = TestConstants.WebApiURL + "/api/v1/performance";
            var requestParameter = new RestRequestParameter(TestConstants.WebApiURL + "/api/v1/performance/calculate_target_group_based_performance_score_for_scale/", HttpMethod.Post, null, content, "message", headers);
            var result = await this.client.CallRestServiceAsync<double?>(requestParameter);
            if (result.HasSucceeded && result.ResultObject != null)
            {
                var value = (double?) result.ResultObject;
                response.IsSuccessful = true;
                response.Message = value.Value.ToString("N2");
            }
            else
            {
                response.IsSuccessful = false;
                response.Message = result.Error?.Message;
            }

            return Json(response);
        }
        
        /// <summary>
        /// Same flow again, posting to the group-based score endpoint; the result is formatted the
        /// same way.
        /// </summary>
        [LMenuItemName("IndividualPerformanceIndividualEvaluation", "Individual Performance")]
        [LMenuActiveNameAttribute("IndividualPerformance")]
        public async Task<IActionResult> CalculateTargetGroupBasedPerformanceScoreForScore(PerformanceEvaluationFormDTO model)
        {
            var response = new AjaxResponseModel();

            var testUtils = new WebApiTestUtils();
            var headers = testUtils.GetAuthenticationHeaderParams(HttpContext.Session);

            var strContent = await Task.Run(() => JsonConvert.SerializeObject(model));
            HttpContent content = new StringContent(strContent, Encoding.UTF8, "application/json");

            var url = TestConstants.WebApiURL + "/api/v1/performance";
            var requestParameter = new RestRequestParameter(TestConstants.WebApiURL + "/api/v1/performance/calculate_target_group_based_performance_score_for_score/", HttpMethod.Post, null, content, "message", headers);
            var result = await this.client.CallRestServiceAsync<double?>(requestParameter);
            if (result.HasSucceeded && result.ResultObject != null)
            {
                var value = (double?) result.ResultObject;
                response.IsSuccessful = true;
                response.Message = value.Value.ToString("N2");
            }
            else
            {
                response.IsSuccessful = false;
                response.Message = result.Error?.Message;
            }

            return Json(response);
        }

        /// <summary>
        /// Records the employee's confirmation for the interim-period employee record whose id is
        /// given; no body is sent.
        /// </summary>
        [LMenuItemName("IndividualPerformanceIndividualEvaluation", "Individual Performance")]
        [LMenuActiveNameAttribute("IndividualPerformance")]
        public async Task<IActionResult> ConfirmAsEmployee(long interimPeriodEmployeeId)
        {
            var testUtils = new WebApiTestUtils();
            var headers = testUtils.GetAuthenticationHeaderParams(HttpContext.Session);

            // The id is appended to the path, so a value of 42 yields .../confirm_as_employee/42.
            var requestParameter = new RestRequestParameter(TestConstants.WebApiURL + "/api/v1/performance_employee/targets/confirm_as_employee/" + interimPeriodEmployeeId, HttpMethod.Post, null, null, "message", headers);
            var result = await this.client.CallRestServiceAsync<StatusCodeResult>(requestParameter);

            // IsSuccessful mirrors HasSucceeded directly; Message is null on success, so the
            // client should not rely on it then.
            return Json(new AjaxResponseModel
            {
                IsSuccessful = result.HasSucceeded,
                Message = result.Error?.Message
            });
        }

        /// <summary>
        /// Supervisor counterpart of ConfirmAsEmployee, differing only in the endpoint path.
        /// </summary>
        [LMenuItemName("IndividualPerformanceIndividualEvaluation", "Individual Performance")]
        [LMenuActiveNameAttribute("IndividualPerformance")]
        public async Task<IActionResult> ConfirmAsSupervisor(long interimPeriodEmployeeId)
        {
            var testUtils = new WebApiTestUtils();
            var headers = testUtils.GetAuthenticationHeaderParams(HttpContext.Session);

            var requestParameter = new RestRequestParameter(TestConstants.WebApiURL + "/api/v1/performance_employee/targets/confirm_as_supervisor/" + interimPeriodEmployeeId, HttpMethod.Post, null, null, "message", headers);
            var result = await this.client.CallRestServiceAsync<StatusCodeResult>(requestParameter);

            return Json(new AjaxResponseModel
            {
                IsSuccessful = result.HasSucceeded,
                Message = result.Error?.Message
            });
        }
        
        /// <summary>
        /// Gets the explanation text for a group-target detail described by its object type, code,
        /// condition and optional target value; objectType and condition must not be null because
        /// ToString is called on them.
        /// </summary>
        [LMenuItemName("IndividualPerformanceIndividualEvaluation", "Individual Performance")]
        [LMenuActiveNameAttribute("IndividualPerformance")]
        public async Task<IActionResult> GetOrCreateGroupTargetDetailExplanation(string objectType, string code, string condition, double? targetValue)
        {
            var testUtils = new WebApiTestUtils();
            var headers = testUtils.GetAuthenticationHeaderParams(HttpContext.Session);

            // Builds a JSON object with four properties; a null targetValue is sent as a JSON null
            // rather than left out.
            var strContent = await Task.Run(() => JsonConvert.SerializeObject(new JObject(new JProperty("objectType", objectType.ToString()), new JProperty("code", code), new JProperty("condition", condition.ToString()), new JProperty("targetValue", targetValue))));
            HttpContent content = new StringContent(strContent, Encoding.UTF8, "application/json");

            var requestParameter = new RestRequestParameter(TestConstants.WebApiURL + "/api/v1/performance_employee_target_group_detail/create_explanation", HttpMethod.Post, null, content, "message", headers);
            var response = await this.client.CallRestServiceAsync<string>(requestParameter);
            // Unlike the other actions, failure is reported as an HTTP 502 status, so the caller's
            // error handler runs instead of reading an IsSuccessful flag.
            if (!response.HasSucceeded || response.ResultObject == null)
            {
                return StatusCode(StatusCodes.Status502BadGateway, response.Error?.Message);
            }
            var strExplanation = (string) response.ResultObject;
            // Removes every double quote, not only surrounding ones, so "\"Sales > 100\"" becomes
            // Sales > 100 and any quotes inside the text are lost as well.
            strExplanation = strExplanation.Replace("\"", "");
            // Json wraps the plain text as a JSON string, so the browser receives the explanation
            // with one set of quotes.
            return Json(strExplanation);
        }
    }
}
