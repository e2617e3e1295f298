/*
 * Performance lookups fetch reference data from the web API for the performance screens. Each
 * method reads authentication header parameters from the current session and builds a URL under
 * TestConstants.WebApiURL, sometimes with query parameters. It then awaits the controller's client
 * and accepts the response only when it both succeeded and carried a result. Otherwise each method
 * falls back to its own default: an empty list, a placeholder profile card, an empty interim
 * period, null, or an unsuccessful Ajax model. Only the evaluation-score lookup returns JSON; the
 * others return DTOs directly.
 */
namespace ObreVio.B2E.UI.Controllers.HRController
{
	using global::System;
	using global::System.Collections.Generic;
	using global::System.Threading.Tasks;

	using global::ObreVio.B2E.UI.Extensions;
	using global::ObreVio.B2E.UI.Models;
	using global::ObreVio.Objects.Attributes;
	using global::ObreVio.Objects.Domain.Employee;
	using global::ObreVio.Objects.Domain.General;
	using global::ObreVio.Objects.Domain.Performance;
	using global::ObreVio.Service.Client;
	using global::ObreVio.Services.Client;
	using global::ObreVio.Lib.Constants;
	using global::Microsoft.AspNetCore.Authorization;
	using global::Microsoft.AspNetCore.Mvc;

	using global::System.Net.Http;

    [Authorize]
    public partial class PerformanceController : LHrController
    {		
		/// <summary>
		/// Returns the default target scales for a target group code, or an empty list when the
		/// call fails or yields nothing, so callers can enumerate the result without a null check.
		/// </summary>
		public async Task<List<PerformanceEmployeeTargetScaleDTO>> GetEmployeeTargetScalesAsync(int employeeTargetGroupCode)
        {

			// Headers are rebuilt from the current request's session on every call; nothing is
			// cached between lookups.
			var webApiTestUtils = new WebApiTestUtils();
            var headerParameters = webApiTestUtils.GetAuthenticationHeaderParams(this.HttpContext.Session);

            // Each query parameter maps a name to a list of values; here there is one value, the
            // code as text, so 12 is sent as "12".
            var urlParams = new Dictionary<string, List<string>>()
            {
				{"employeeTargetGroupCode", new List<string>() { employeeTargetGroupCode.ToString() } }
            };
           
            var restRequestParameter = new RestRequestParameter(TestConstants.WebApiURL + "/api/v1/performance_employee_target_scale/default_list", HttpMethod.Get, urlParams, headerParams: headerParameters);
            var restServiceResponse = await client.CallRestServiceAsync<List<PerformanceEmployeeTargetScaleDTO>>(restRequestParameter);

			if (restServiceResponse.HasSucceeded && restServiceResponse.ResultObject != null)
			{
				// Casting through object converts the result to the requested type whatever
				// ResultObject's declared type is.
				return (List<PerformanceEmployeeTargetScaleDTO>) (object)restServiceResponse.ResultObject;
			}
			else
			{
				return new List<PerformanceEmployeeTargetScaleDTO>();
			}
        }

		/// <summary>
		/// Returns the evaluated employee's profile card; on failure it returns a new card that
		/// carries only the no-photo content, so the view still has an image to show.
		/// </summary>
		public async Task<EmployeeProfileCardDTO> GetEmployeeProfileCardAsync(int evaluatedEmployeeId)
        {
			var webApiTestUtils = new WebApiTestUtils();
            var headerParameters = webApiTestUtils.GetAuthenticationHeaderParams(this.HttpContext.Session);

			// get el profile card			
			EmployeeProfileCardDTO elProfileCard = null;

			// Unlike the other lookups, the employee id is appended to the path rather than sent
			// as a query parameter.
			var restRequestParameter = new RestRequestParameter(TestConstants.WebApiURL + "/api/v1/employees/employee_profile_card/" + evaluatedEmployeeId, HttpMethod.Get, headerParams: headerParameters);
			var restServiceResponse = await client.CallRestServiceAsync<EmployeeProfileCardDTO>(restRequestParameter);
			
			if (restServiceResponse.HasSucceeded && restServiceResponse.ResultObject != null)
			{
				elProfileCard = (EmployeeProfileCardDTO)(object)restServiceResponse.ResultObject;
			}
			else
			{
				elProfileCard = new EmployeeProfileCardDTO() { Photo = LWebConstants.NoPhotoContent };
			}

			return elProfileCard;
        }

		/// <summary>
		/// Asks the API for the evaluation score that a realization value earns under a target
		/// group detail's conditions, wrapped in an AjaxResponseModel for client-side script.
		/// </summary>
		public async Task<JsonResult> GetEvaluationScoreByRealizationValueAsync(int employeeTargetGroupDetId, double realizationValue)
        {

			var webApiTestUtils = new WebApiTestUtils();
            var headerParameters = webApiTestUtils.GetAuthenticationHeaderParams(this.HttpContext.Session);

            // realizationValue is written with the invariant culture so its decimal separator is
            // always a dot: 87.5 is sent as "87.5" even where the current culture would write
            // "87,5".
            var urlParams = new Dictionary<string, List<string>>()
            {
				{"employeeTargetGroupDetId", new List<string>() { employeeTargetGroupDetId.ToString() } },
				{"realizationValue", new List<string>() { realizationValue.ToString(global::System.Globalization.CultureInfo.InvariantCulture) } }
            };
           
            var restRequestParameter = new RestRequestParameter(TestConstants.WebApiURL + "/api/v1/performance_employee_target_group_detail_condition/get_evaluation_score_by_realization_value", HttpMethod.Get, urlParams, headerParams: headerParameters);
            var restServiceResponse = await client.CallRestServiceAsync<double>(restRequestParameter);

			var ajaxResponseModel = new AjaxResponseModel();

            if (restServiceResponse.HasSucceeded && restServiceResponse.ResultObject != null)
            {
				ajaxResponseModel.IsSuccessful = true;
				ajaxResponseModel.CustomInfoModel = new CustomInfoModel();
				// The score is returned as text under the EvaluationScore key of the model's
				// custom data.
				ajaxResponseModel.CustomInfoModel.Data["EvaluationScore"] = ((double) restServiceResponse.ResultObject).ToString();
            }
            else
            {				
				// On failure IsSuccessful keeps its default and Message is the API error's
				// message, or null when the response carries no error.
				ajaxResponseModel.Message = restServiceResponse.Error?.Message;
            }

			return Json(ajaxResponseModel);
		}

		/// <summary>
		/// Fetches the first active interim period with no filter; the fallback is an empty DTO, so
		/// the result is never null.
		/// </summary>
		public async Task<PerformanceInterimPeriodDTO> GetPerformanceInterimPeriodAsync()
        {
			PerformanceInterimPeriodDTO result = new PerformanceInterimPeriodDTO();

			var webApiTestUtils = new WebApiTestUtils();
            var headerParameters = webApiTestUtils.GetAuthenticationHeaderParams(this.HttpContext.Session);

			var restRequestParameter = new RestRequestParameter(TestConstants.WebApiURL + "/api/v1/performance_interim_period/active/first", HttpMethod.Get, headerParams: headerParameters);
			var restServiceResponse = await client.CallRestServiceAsync<PerformanceInterimPeriodDTO>(restRequestParameter);

			if (restServiceResponse.HasSucceeded && restServiceResponse.ResultObject != null)
			{
				result = (PerformanceInterimPeriodDTO)(object)restServiceResponse.ResultObject;
			}

			return result;
        }

		/// <summary>
		/// Same endpoint as the unfiltered lookup, but restricted to the logged-on employee acting
		/// as evaluator.
		/// </summary>
		public async Task<PerformanceInterimPeriodDTO> GetEmployeePerformanceInterimPeriodOfEvaluatorKendoAsync()
        {
			PerformanceInterimPeriodDTO result = new PerformanceInterimPeriodDTO();

			var webApiTestUtils = new WebApiTestUtils();
            var headerParameters = webApiTestUtils.GetAuthenticationHeaderParams(this.HttpContext.Session);

			// The employee id comes from the logged-on HR detail stored in the session, not from a
			// request argument.
			var urlParams = new Dictionary<string, List<string>>()
            {
				{"evaluatorEmployeeId", new List<string>() { this.HttpContext.Session.GetLogonHRDetail().EmployeeId.ToString() } }
            };
			var restRequestParameter = new RestRequestParameter(TestConstants.WebApiURL + "/api/v1/performance_interim_period/active/first", HttpMethod.Get, urlParams, headerParams: headerParameters);
			var restServiceResponse = await client.CallRestServiceAsync<PerformanceInterimPeriodDTO>(restRequestParameter);

			if (restServiceResponse.HasSucceeded && restServiceResponse.ResultObject != null)
			{
				result = (PerformanceInterimPeriodDTO)(object)restServiceResponse.ResultObject;
			}

			return result;
        }

		/// <summary>
		/// Same endpoint again, restricted to the logged-on employee acting as target setter.
		/// </summary>
		public async Task<PerformanceInterimPeriodDTO> GetEmployeePerformanceInterimPeriodOfTargetSetterKendoAsync()
        {
			PerformanceInterimPeriodDTO result = new PerformanceInterimPeriodDTO();

			var webApiTestUtils = new WebApiTestUtils();
            var headerParameters = webApiTestUtils.GetAuthenticationHeaderParams(this.HttpContext.Session);

			// The only difference from the evaluator variant is the parameter name,
			// targetSetterEmployeeId.
			var urlParams = new Dictionary<string, List<string>>()
            {
				{"targetSetterEmployeeId", new List<string>() { this.HttpContext.Session.GetLogonHRDetail().EmployeeId.ToString() } }
            };
			var restRequestParameter = new RestRequestParameter(TestConstants.WebApiURL + "/api/v1/performance_interim_period/active/first", HttpMethod.Get, urlParams, headerParams: headerParameters);
			var restServiceResponse = await client.CallRestServiceAsync<PerformanceInterimPeriodDTO>(restRequestParameter);

			if (restServiceResponse.HasSucceeded && restServiceResponse.ResultObject != null)
			{
				result = (PerformanceInterimPeriodDTO)(object)restServiceResponse.ResultObject;
			}

			return result;
        }

        /// <summary>
        /// Fetches the main period data for an interim-period employee; unlike the other DTO
        /// lookups it returns null on failure, so callers must check for null.
        /// </summary>
        public async Task<PerformanceMainPeriodAllDTO> GetEmployeePerformanceMainPeriodAsync(int interimPeriodEmployeeId)
        {
			var webApiTestUtils = new WebApiTestUtils();
            var headerParameters = webApiTestUtils.GetAuthenticationHeaderParams(this.HttpContext.Session);

			var urlParams = new Dictionary<string, List<string>>()
            {
				{"interimPeriodEmployeeId", new List<string>() { interimPeriodEmployeeId.ToString() } }
            };
           
            var restRequestParameter = new RestRequestParameter(TestConstants.WebApiURL + "/api/v1/performance_main_period", HttpMethod.Get, urlParams, headerParams: headerParameters);
            var restServiceResponse = await client.CallRestServiceAsync<PerformanceMainPeriodAllDTO>(restRequestParameter);

			if (restServiceResponse.HasSucceeded && restServiceResponse.ResultObject != null)
			{
				return (PerformanceMainPeriodAllDTO) (object)restServiceResponse.ResultObject;
			}
			else
			{
				// No placeholder object is built here; a failed call and an empty result both come
				// back as null.
				return null;
			}
        }

		/// <summary>
		/// Fetches the operator options offered for target group detail conditions, returning an
		/// empty list when the call fails.
		/// </summary>
		public async Task<List<SelectListItemDTO>> GetOperatorSelectListAsync()
        {			
			// The list starts empty and is replaced only on a successful response with a result.
			List<SelectListItemDTO> result = new List<SelectListItemDTO>();

			var webApiTestUtils = new WebApiTestUtils();
            var headerParameters = webApiTestUtils.GetAuthenticationHeaderParams(this.HttpContext.Session);

			var restRequestParameter = new RestRequestParameter(TestConstants.WebApiURL + "/api/v1/performance_employee_target_group_detail_condition/get_operator_select_list", HttpMethod.Get, headerParams: headerParameters);
            var restServiceResponse = await client.CallRestServiceAsync<List<SelectListItemDTO>>(restRequestParameter);

			if (restServiceResponse.HasSucceeded && restServiceResponse.ResultObject != null)
			{
				result = (List<SelectListItemDTO>) (object)restServiceResponse.ResultObject;
			}
			
			return result;
        }
	}
}
