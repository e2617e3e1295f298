/*
 * Exposes the performance-management endpoints under api/v1/performance as thin wrappers over the
 * injected IPerformanceBusiness. The grid and tab-visibility actions build and validate a query
 * filter, answering 400 on errors. The form reads pass the logged-in employee's id from AuthInfo
 * with the route id, answering 404 when the business layer returns nothing. Score calculations and
 * saves take a whole PerformanceEvaluationFormDTO from the request body and return the computed
 * value or a bare 200. The B2E view data is filled only when the performance licence check passes.
 */
using System.Net;
using System.Resources;
using System.Web.Http;
using System.Web.Http.Description;
using HR.Rest.Core.Attributes;
using HR.Rest.Core.Base;
using HR.Rest.Core.Exceptions;
using HR.Rest.Core.Models.Common;
using HR.Rest.Core.Security;
using Dorlevel.Framework.Utils.Extensions;
using Dorlevel.HR.Business.Interfaces.Api.Performance;
using Dorlevel.HR.DTO.Api.B2E.ViewData;
using Dorlevel.HR.DTO.Api.Performance;
using Dorlevel.HR.DTO.Performance;
using Dorlevel.HR.DTO.Enums.Api;
using Dorlevel.HR.Entity.Enums.Performance;
using ObreVio.Objects.Domain.Performance;
using ObreVio.Objects.Enums.Performance;
using ObreVio.Objects.UI.ViewData;
using HR.Rest.Core.Helpers;

namespace HR.Rest.WebApi.Controllers.v1.Performance
{
    [SsoLicenseAuthorize(SsoModule.PerformanceManagement)]
    [RoutePrefix("api/v1/performance")]
    public class PerformanceController : BaseApiController
    {
        /// <summary>
        /// Resolved by the Autofac container from the business classes that WebApiConfig registers
        /// under their interfaces.
        /// </summary>
        private readonly IPerformanceBusiness _performanceBusiness;

        public PerformanceController(IPerformanceBusiness performanceBusiness)
        {
            _performanceBusiness = performanceBusiness;
        }

        [ResponseType(typeof(PagedResult<PerformanceGridDTO>))]
        [Route("performance_grids")]
        [HttpGet]
        public IHttpActionResult GetPerformanceGrids(int interimPeriodId, PerformanceTabEnum performanceTab, PerformanceRoleEnum performanceRole)
        {
            // interimPeriodId, performanceTab and performanceRole are bound from the query string
            // as simple types, and their names go to Build with the request.
            var queryDtos = FilterDtoQueryBuilder.Build(Request, "interimPeriodId", "performanceTab", "performanceRole");
            if (queryDtos.HasError())
            {
                return Content(HttpStatusCode.BadRequest, queryDtos.ValidationErrors);
            }

            var loggedInEmployeeId = AuthInfo.LoginInfo.EmployeeId;
            var result = _performanceBusiness.GetPerformanceGrids(loggedInEmployeeId, interimPeriodId, queryDtos.Filter, performanceTab, performanceRole);
            // GetPagedResult<PerformanceGridDTO> pairs the returned rows with the paging values of
            // the same query filter.
            var pagedResult = FilterDtoQueryBuilder.GetPagedResult<PerformanceGridDTO>(queryDtos, result);

            return Ok(pagedResult);
        }

        [ResponseType(typeof(PerformanceDefineTargetFormDTO))]
        [Route("performance_define_target_form/{interimPeriodEmployeeId:int}")]
        [HttpGet]
        public IHttpActionResult GetPerformanceDefineTargetForm(int interimPeriodEmployeeId)
        {
            var loggedInEmployeeId = AuthInfo.LoginInfo.EmployeeId;
            // The caller's id is passed first, with the route id; an empty answer becomes 404.
            var response = _performanceBusiness.GetPerformanceDefineTargetForm(loggedInEmployeeId, interimPeriodEmployeeId);
            if (response.NotAssigned())
            {
                return NotFound();
            }

            return Ok(response);
        }

        /// <summary>
        /// When the query omits them, the optional parameters default to evaluator 0, mode Other
        /// and formEdit false. The three evaluation-form actions share this signature and 404 rule
        /// and differ only in the business method they call.
        /// </summary>
        [ResponseType(typeof(PerformanceEvaluationFormDTO))]
        [Route("performance_evaluation_form_for_display/{interimPeriodEmployeeId:int}")]
        [HttpGet]
        public IHttpActionResult GetPerformanceEvaluationFormForDisplay(int interimPeriodEmployeeId, int? evaluatorId = 0, PerformanceEvaluationFormEnum? mode = PerformanceEvaluationFormEnum.Other, bool? formEdit = false)
        {
            var loggedInEmployeeId = AuthInfo.LoginInfo.EmployeeId;
            var response = _performanceBusiness.GetPerformanceEvaluationFormForDisplay(loggedInEmployeeId, interimPeriodEmployeeId, evaluatorId, mode, formEdit);
            if (response.NotAssigned())
            {
                return NotFound();
            }

            return Ok(response);
        }

        /// <summary>
        /// Same inputs as the display form, but read through
        /// GetPerformanceEvaluationFormForEvaluation.
        /// </summary>
        [ResponseType(typeof(PerformanceEvaluationFormDTO))]
        [Route("performance_evaluation_form_for_evaluation/{interimPeriodEmployeeId:int}")]
        [HttpGet]
        public IHttpActionResult GetPerformanceEvaluationFormForEvaluation(int interimPeriodEmployeeId, int? evaluatorId = 0, PerformanceEvaluationFormEnum? mode = PerformanceEvaluationFormEnum.Other, bool? formEdit = false)
        {
            var loggedInEmployeeId = AuthInfo.LoginInfo.EmployeeId;
            var response = _performanceBusiness.GetPerformanceEvaluationFormForEvaluation(loggedInEmployeeId, interimPeriodEmployeeId, evaluatorId, mode, formEdit);
            if (response.NotAssigned())
            {
                return NotFound();
            }

            return Ok(response);
        }

        /// <summary>
        /// Same inputs again, read through GetPerformanceEvaluationForm.
        /// </summary>
        [ResponseType(typeof(PerformanceEvaluationFormDTO))]
        [Route("performance_evaluation_form/{interimPeriodEmployeeId:int}")]
        [HttpGet]
        public IHttpActionResult GetPerformanceEvaluationForm(int interimPeriodEmployeeId, int? evaluatorId = 0, PerformanceEvaluationFormEnum? mode = PerformanceEvaluationFormEnum.Other, bool? formEdit = false)
        {
            var loggedInEmployeeId = AuthInfo.LoginInfo.EmployeeId;
            var response = _performanceBusiness.GetPerformanceEvaluationForm(loggedInEmployeeId, interimPeriodEmployeeId, evaluatorId, mode, formEdit);
            if (response.NotAssigned())
            {
                return NotFound();
            }

            return Ok(response);
        }

        [ResponseType(typeof(bool))]
        [Route("is_define_target_operations_tab_visible_to_employee")]
        [HttpGet]
        public IHttpActionResult IsDefineTargetOperationsTabVisibleToEmployee()
        {
            // The filter is built only to reject a malformed query with 400; the answer depends on
            // the caller's id alone.
            var queryDtos = FilterDtoQueryBuilder.Build(Request);
            if (queryDtos.HasError())
            {
                return Content(HttpStatusCode.BadRequest, queryDtos.ValidationErrors);
            }

            var loggedInEmployeeId = AuthInfo.LoginInfo.EmployeeId;
            var isVisible = _performanceBusiness.IsDefineTargetOperationsTabVisibleToEmployee(loggedInEmployeeId);

            return Ok(isVisible);
        }
        
        /// <summary>
        /// This is HttpGet with a complex parameter, which Web API binds from the request body by
        /// default rather than from the query string. The returned string comes straight from the
        /// business layer.
        /// </summary>
        [Route("validate_performance_employee_target_group_weight")]
        [ResponseType(typeof(string))]
        [HttpGet]
        public IHttpActionResult ValidatePerformanceEmployeeTargetGroupWeight(PerformanceEmployeeTargetGroupDetailDTO performanceEmployeeTargetGroupDetail)
        {
            var result = _performanceBusiness.ValidatePerformanceEmployeeTargetGroupWeight(performanceEmployeeTargetGroupDetail);

            return Ok(result);
        }

        /// <summary>
        /// POST with the whole form in the body. These four score calculations carry
        /// SkipReadOnlyAuthorize, which the save and confirm actions below lack, beside the
        /// ReadOnlyAuthorizeFilterAttribute that WebApiConfig adds globally. The result is a
        /// nullable double, so the body can be null.
        /// </summary>
        [ResponseType(typeof(double?))]
        [Route("calculate_target_group_based_performance_score_for_score")]
        [SkipReadOnlyAuthorize]
        [HttpPost]
        public IHttpActionResult CalculateTargetGroupBasedPerformanceScoreForScore(PerformanceEvaluationFormDTO performanceEvaluationForm)
        {
            var result = _performanceBusiness.CalculateTargetGroupBasedPerformanceScoreForScore(performanceEvaluationForm);

            return Ok(result);
        }
        
        /// <summary>
        /// Same input as above, computed through the scale-based target group method.
        /// </summary>
        [ResponseType(typeof(double?))]
        [Route("calculate_target_group_based_performance_score_for_scale")]
        [SkipReadOnlyAuthorize]
        [HttpPost]
        public IHttpActionResult CalculateTargetGroupBasedPerformanceScoreForScale(PerformanceEvaluationFormDTO performanceEvaluationForm)
        {
            var result = _performanceBusiness.CalculateTargetGroupBasedPerformanceScoreForScale(performanceEvaluationForm);

            return Ok(result);
        }
        
        /// <summary>
        /// Target-based rather than target-group-based, for score.
        /// </summary>
        [ResponseType(typeof(double?))]
        [Route("calculate_target_based_performance_score_for_score")]
        [SkipReadOnlyAuthorize]
        [HttpPost]
        public IHttpActionResult CalculateTargetBasedPerformanceScoreForScore(PerformanceEvaluationFormDTO performanceEvaluationForm)
        {
            var result = _performanceBusiness.CalculateTargetBasedPerformanceScoreForScore(performanceEvaluationForm);

            return Ok(result);
        }

        /// <summary>
        /// Target-based, for scale.
        /// </summary>
        [ResponseType(typeof(double?))]
        [Route("calculate_target_based_performance_score_for_scale")]
        [SkipReadOnlyAuthorize]
        [HttpPost]
        public IHttpActionResult CalculateTargetBasedPerformanceScoreForScale(PerformanceEvaluationFormDTO performanceEvaluationForm)
        {
            var result = _performanceBusiness.CalculateTargetBasedPerformanceScoreForScale(performanceEvaluationForm);

            return Ok(result);
        }

        /// <summary>
        /// Saves the form as sent. No caller id is passed, so the employee and period saved come
        /// from the DTO itself.
        /// </summary>
        [Route("save_evaluations")]
        [HttpPost]
        public IHttpActionResult SaveEvaluations(PerformanceEvaluationFormDTO performanceEvaluationForm)
        {
            _performanceBusiness.SaveEvaluations(performanceEvaluationForm);
            
            return Ok();
        }

        /// <summary>
        /// Same input as SaveEvaluations, through SaveAndConfirmEvaluations; the answer is a bare
        /// 200.
        /// </summary>
        [Route("save_and_confirm_evaluations")]
        [HttpPost]
        public IHttpActionResult SaveAndConfirmEvaluations(PerformanceEvaluationFormDTO performanceEvaluationForm)
        {
            _performanceBusiness.SaveAndConfirmEvaluations(performanceEvaluationForm);

            return Ok();
        }

        /// <summary>
        /// Takes only the route id, with no body and no caller id.
        /// </summary>
        [Route("last_confirm_evaluations/{interimPeriodEmployeeId:int}")]
        [HttpPost]
        public IHttpActionResult LastConfirmEvaluations(int interimPeriodEmployeeId)
        {
            _performanceBusiness.LastConfirmEvaluations(interimPeriodEmployeeId);

            return Ok();
        }
        
        [ResponseType(typeof(bool))]
        [Route("is_employee_evaluator_of_any_performance_employee_as_supervisor")]
        [HttpGet]
        public IHttpActionResult IsEmployeeEvaluatorOfAnyPerformanceEmployeeAsSupervisor()
        {
            // The answer depends only on the logged-in employee's id.
            var loggedInEmployeeId = AuthInfo.LoginInfo.EmployeeId;
            var result = _performanceBusiness.IsEmployeeEvaluatorOfAnyPerformanceEmployeeAsSupervisor(loggedInEmployeeId);
            
            return Ok(result);
        }
        
        /// <summary>
        /// All four ids come from the query string, and the caller's id is passed before them.
        /// </summary>
        [ResponseType(typeof(PerformanceTargetBasedEvaluationModelDTO))]
        [Route("target_based_evaluation_model")]
        [HttpGet]
        public IHttpActionResult GetTargetBasedEvaluationModel(int employeeTargetDetailId,int interimPeriodId,int sequenceNo,int targetGroupId)
        {
            var loggedInEmployeeId = AuthInfo.LoginInfo.EmployeeId;
            var response = _performanceBusiness.GetTargetBasedEvaluationModel(loggedInEmployeeId, employeeTargetDetailId, interimPeriodId,sequenceNo,targetGroupId);
            
            return Ok(response);
        }

        /// <summary>
        /// No caller id is passed; the three query values alone select the results.
        /// </summary>
        [ResponseType(typeof(PerformanceResultDTO))]
        [Route("evaluator_results")]
        [HttpGet]
        public IHttpActionResult GetEvaluatorResults(int interimPeriodId, int interimPeriodEmployeeId, int evaluatedEmployeeId)
        {
            var result = _performanceBusiness.GetEvaluatorResults(interimPeriodId, interimPeriodEmployeeId, evaluatedEmployeeId);

            return Ok(result);
        }
        
        /// <summary>
        /// No verb attribute is set, so the Get name prefix makes this a GET action.
        /// </summary>
        [Route("b2e_view_data")]
        [ResponseType(typeof(B2EPerformanceViewData))]
        public IHttpActionResult GetB2EViewData()
        {
            var loggedInEmployeeId = AuthInfo.LoginInfo.EmployeeId;
            var result = GetB2EViewData(loggedInEmployeeId);

            return Ok(result);
        }
        
        /// <summary>
        /// Private, so Web API does not expose this overload as an action. It starts from an empty
        /// B2EPerformanceViewData and replaces it only when LicenseHelper.CheckPerformanceLicense
        /// passes, so without the licence the caller still gets 200 with the empty object.
        /// </summary>
        private B2EPerformanceViewData GetB2EViewData(int employeeId)
        {
            var result = new B2EPerformanceViewData();
            
            if (LicenseHelper.CheckPerformanceLicense())
            {
                result = _performanceBusiness.GetB2EViewData(employeeId);
            }

            return result;
        }
        
        /// <summary>
        /// Takes the interim period employee id from the route; the caller's id is not passed.
        /// </summary>
        [ResponseType(typeof(bool))]
        [Route("is_condition_operations_allowed_by_interim_period_employee_id/{interimPeriodEmployeeId:int}")]
        [HttpGet]
        public IHttpActionResult IsConditionOperationsAllowedByInterimPeriodEmployeeId(int interimPeriodEmployeeId)
        {
            var result = _performanceBusiness.IsConditionOperationsAllowedByInterimPeriodEmployeeId(interimPeriodEmployeeId);
            
            return Ok(result);
        }
        
        /// <summary>
        /// The same kind of check, keyed by the employee target group id from the route instead.
        /// </summary>
        [ResponseType(typeof(bool))]
        [Route("is_condition_operations_allowed_by_employee_target_group_id/{employeeTargetGroupId:int}")]
        [HttpGet]
        public IHttpActionResult IsConditionOperationsAllowedByEmployeeTargetGroupId(int employeeTargetGroupId)
        {
            var result = _performanceBusiness.IsConditionOperationsAllowedByEmployeeTargetGroupId(employeeTargetGroupId);
            
            return Ok(result);
        }
    }
}
