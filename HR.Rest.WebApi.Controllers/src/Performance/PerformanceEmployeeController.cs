/*
 * Exposes HTTP endpoints for an employee's performance targets and evaluation results. Each action
 * hands off to the injected IPerformanceEmployeeBusiness and returns 200 OK. The target workflow
 * actions are POSTs keyed by an interim-period-employee id taken from the URL. Only
 * save-and-confirm and the results query also pass the caller's employee id from AuthInfo, so
 * those two act for whoever is logged in. No state is kept between requests except the injected
 * business object.
 */
using HR.Rest.Core.Attributes;
using HR.Rest.Core.Base;
using HR.Rest.Core.Helpers;
using HR.Rest.Core.Models.Common;
using HR.Rest.Core.Security;
using Dorlevel.HR.Business.Interfaces.Api.Performance;
using Dorlevel.HR.DTO.Performance;
using ObreVio.Objects.Domain.Performance;
using System.Net;
using System.Web.Http;
using System.Web.Http.Description;

namespace HR.Rest.WebApi.Controllers.v1.Performance
{
    [SsoLicenseAuthorize(SsoModule.PerformanceManagement)]
    [RoutePrefix("api/v1/performance_employee")]
    public class PerformanceEmployeeController : BaseApiController
    {
        private readonly IPerformanceEmployeeBusiness _performanceEmployeeBusiness;

        public PerformanceEmployeeController(IPerformanceEmployeeBusiness performanceEmployeeBusiness)
        {
            _performanceEmployeeBusiness = performanceEmployeeBusiness;
        }

        /// <summary>
        /// The :int constraint keeps non-integer segments from reaching this action. The logged-in
        /// employee id is passed to the business layer together with the id from the path.
        /// </summary>
        [Route("targets/save_and_confirm/{interimPeriodEmployeeId:int}")]
        [HttpPost]
        public IHttpActionResult SaveAndCompleteTargetDefines(int interimPeriodEmployeeId)
        {
            var loggedInEmployeeId = AuthInfo.LoginInfo.EmployeeId;
            _performanceEmployeeBusiness.SaveAndCompleteTargetDefines(loggedInEmployeeId, interimPeriodEmployeeId);

            return Ok();
        }

        /// <summary>
        /// Only the path id is forwarded here; no caller identity goes with it to the business
        /// call.
        /// </summary>
        [Route("targets/confirm_as_employee/{interimPeriodEmployeeId:int}")]
        [HttpPost]
        public IHttpActionResult ConfirmTargetsAsEmployee(int interimPeriodEmployeeId)
        {
            _performanceEmployeeBusiness.ConfirmTargetsAsEmployee(interimPeriodEmployeeId);

            return Ok();
        }

        [Route("targets/confirm_as_supervisor/{interimPeriodEmployeeId:int}")]
        [HttpPost]
        public IHttpActionResult ConfirmTargetsAsSupervisor(int interimPeriodEmployeeId)
        {
            _performanceEmployeeBusiness.ConfirmTargetsAsSupervisor(interimPeriodEmployeeId);

            return Ok();
        }

        [Route("targets/reject/{interimPeriodEmployeeId:int}")]
        [HttpPost]
        public IHttpActionResult RejectTargets(int interimPeriodEmployeeId)
        {
            _performanceEmployeeBusiness.RejectTargets(interimPeriodEmployeeId);

            return Ok();
        }
        
        [ResponseType(typeof(PagedResult<PerformanceEvaluationResultDTO>))]
        [Route("my_evaluation_results")]
        [HttpGet]
        public IHttpActionResult GetMyPerformanceEvaluationResults()
        {
            // Paging and filter values are parsed from the request. If parsing reports errors, the
            // action stops with 400 and the validation errors and never queries the business
            // layer.
            var queryDtos = FilterDtoQueryBuilder.Build(Request);
            
            if (queryDtos.HasError())
            {
                return Content(HttpStatusCode.BadRequest, queryDtos.ValidationErrors);
            }
            
            var loggedInEmployeeId = AuthInfo.LoginInfo.EmployeeId;
            // Results are scoped to the caller because the employee id comes from the login, not
            // the request. The raw result is then wrapped with the paging data held in queryDtos.
            var result = _performanceEmployeeBusiness.GetMyPerformanceEvaluationResults(loggedInEmployeeId, queryDtos.Filter);
            var pagedResult = FilterDtoQueryBuilder.GetPagedResult<PerformanceEvaluationResultDTO>(queryDtos, result);
            
            return Ok(pagedResult);
        }
    }
}
