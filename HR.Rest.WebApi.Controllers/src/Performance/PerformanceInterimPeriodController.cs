/*
 * Serves read-only GET endpoints for performance interim periods. Each action passes its argument
 * straight to the injected IPerformanceInterimPeriodBusiness and returns the result as 200 OK.
 * Nothing is checked or filtered here, so whatever the business layer returns, including null, is
 * sent back unchanged. Several actions share one route template and differ only in the
 * query-string parameter they take, so Web API chooses the action by which parameter the caller
 * supplies.
 */
using HR.Rest.Core.Attributes;
using HR.Rest.Core.Base;
using HR.Rest.Core.Security;
using Dorlevel.HR.Business.Interfaces.Api.Performance;
using Dorlevel.HR.DTO.General;
using Dorlevel.HR.DTO.Performance;
using ObreVio.Objects.Domain.Performance;
using System.Collections.Generic;
using System.Web.Http;
using System.Web.Http.Description;

namespace HR.Rest.WebApi.Controllers.v1.Performance
{
    [SsoLicenseAuthorize(SsoModule.PerformanceManagement)]
    [RoutePrefix("api/v1/performance_interim_period")]
    public class PerformanceInterimPeriodController : BaseApiController
    {
        private readonly IPerformanceInterimPeriodBusiness _performanceInterimPeriodBusiness;

        public PerformanceInterimPeriodController(IPerformanceInterimPeriodBusiness performanceInterimPeriodBusiness)
        {
            _performanceInterimPeriodBusiness = performanceInterimPeriodBusiness;
        }

        [ResponseType(typeof(PerformanceInterimPeriodDTO))]
        [Route("{interimPeriodId:int}")]
        [HttpGet]
        public IHttpActionResult GetPerformanceInterimPeriodByInterimPeriodId(int interimPeriodId)
        {
            var response = _performanceInterimPeriodBusiness.GetPerformanceInterimPeriodByInterimPeriodId(interimPeriodId);

            return Ok(response);
        }

        /// <summary>
        /// Returns only the int id of the first active period, while active/first returns the full
        /// DTO.
        /// </summary>
        [ResponseType(typeof(int))]
        [Route("active/first/id")]
        [HttpGet]
        public IHttpActionResult GetFirstActivePerformanceInterimPeriodId()
        {
            var response = _performanceInterimPeriodBusiness.GetFirstActivePerformanceInterimPeriodId();

            return Ok(response);
        }

        /// <summary>
        /// Three actions share GET active/first. With no query parameters this one is chosen;
        /// supplying evaluatorEmployeeId or targetSetterEmployeeId selects one of the two actions
        /// below instead, because Web API matches actions by their bound simple-type parameters.
        /// </summary>
        [ResponseType(typeof(PerformanceInterimPeriodDTO))]
        [Route("active/first")]
        [HttpGet]
        public IHttpActionResult GetFirstActivePerformanceInterimPeriod()
        {
            var response = _performanceInterimPeriodBusiness.GetFirstActivePerformanceInterimPeriod();

            return Ok(response);
        }

        /// <summary>
        /// The int is not in the route template, so it binds from the query string. For example,
        /// active/first?evaluatorEmployeeId=7 passes 7 to the business call.
        /// </summary>
        [ResponseType(typeof(PerformanceInterimPeriodDTO))]
        [Route("active/first")]
        [HttpGet]
        public IHttpActionResult GetFirstActivePerformanceInterimPeriodByEvaluatorEmployeeId(int evaluatorEmployeeId)
        {
            var response = _performanceInterimPeriodBusiness.GetFirstActivePerformanceInterimPeriodByEvaluatorEmployeeId(evaluatorEmployeeId);

            return Ok(response);
        }

        /// <summary>
        /// Same route as the action above, chosen when targetSetterEmployeeId is the query
        /// parameter instead.
        /// </summary>
        [ResponseType(typeof(PerformanceInterimPeriodDTO))]
        [Route("active/first")]
        [HttpGet]
        public IHttpActionResult GetFirstActivePerformanceInterimPeriodByTargetSetterEmployeeId(int targetSetterEmployeeId)
        {
            var response = _performanceInterimPeriodBusiness.GetFirstActivePerformanceInterimPeriodByTargetSetterEmployeeId(targetSetterEmployeeId);

            return Ok(response);
        }

        /// <summary>
        /// active/select_list has no parameterless action, so a request must carry
        /// evaluatorEmployeeId or targetSetterEmployeeId to match one of these two.
        /// </summary>
        [ResponseType(typeof(List<SelectListItemDto>))]
        [Route("active/select_list")]
        [HttpGet]
        public IHttpActionResult GetActivePerformanceInterimPeriodSelectListByEvaluatorEmployeeId(int evaluatorEmployeeId)
        {
            var response = _performanceInterimPeriodBusiness.GetActivePerformanceInterimPeriodSelectListByEvaluatorEmployeeId(evaluatorEmployeeId);

            return Ok(response);
        }

        [ResponseType(typeof(List<SelectListItemDto>))]
        [Route("active/select_list")]
        [HttpGet]
        public IHttpActionResult GetActivePerformanceInterimPeriodSelectListByTargetSetterEmployeeId(int targetSetterEmployeeId)
        {
            var response = _performanceInterimPeriodBusiness.GetActivePerformanceInterimPeriodSelectListByTargetSetterEmployeeId(targetSetterEmployeeId);

            return Ok(response);
        }

        /// <summary>
        /// Unlike the root lookup, which returns a single DTO, this returns a list for the given
        /// interim period id. The :int constraint keeps literal segments such as active/first from
        /// matching this template.
        /// </summary>
        [ResponseType(typeof(List<PerformanceInterimPeriodDTO>))]
        [Route("active/{interimPeriodId:int}")]
        [HttpGet]
        public IHttpActionResult GetActivePerformanceInterimPeriodListByInterimPeriodId(int interimPeriodId)
        {
            var response = _performanceInterimPeriodBusiness.GetActivePerformanceInterimPeriodListByInterimPeriodId(interimPeriodId);

            return Ok(response);
        }
    }
}
