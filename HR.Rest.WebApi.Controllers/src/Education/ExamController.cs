/*
 * Exposes read-only exam lookup lists under api/v1/exam to clients licensed for education
 * management: exam definitions, exam conditions, and subconditions filtered by a definition code
 * and a condition. Each action passes its query values straight to the injected IExamBusiness and
 * returns whatever it gives back with 200. No action has a 404 path.
 */
using System.Collections.Generic;
using System.Web.Http;
using System.Web.Http.Description;
using HR.Rest.Core.Attributes;
using HR.Rest.Core.Base;
using HR.Rest.Core.Security;
using Dorlevel.HR.Business.Interfaces.Api.Education;
using Dorlevel.HR.DTO.Api.Education;
using Dorlevel.HR.DTO.General;
using Dorlevel.HR.Entity.Enums.Performance;
using ObreVio.Objects.Domain.Education;
using ObreVio.Objects.Enums.Performance;

namespace HR.Rest.WebApi.Controllers.v1.Education
{
    [SsoLicenseAuthorize(SsoModule.B2eEducationManagement)]
    [RoutePrefix("api/v1/exam")]
    public class ExamController : BaseApiController
    {
        private readonly IExamBusiness _examBusiness;

        public ExamController(IExamBusiness examBusiness)
        {
            _examBusiness = examBusiness;
        }

        [Route("")]
        [HttpGet]
        [ResponseType(typeof(List<ExamDefinitionDTO>))]
        public IHttpActionResult GetExamDefinitionList()
        {
            var times = _examBusiness.GetExamDefinitionList();
            return Ok(times);
        }

        [Route("condition_list")]
        [HttpGet]
        [ResponseType(typeof(List<SelectListItemDto>))]
        public IHttpActionResult GetExamConditionList()
        {
            var times = _examBusiness.GetExamConditionList();
            return Ok(times);
        }

        /// <summary>
        /// examDefinitionCode and condition are bound from the query string, for example
        /// subcondition_list?examDefinitionCode=X&amp;condition=Y. Because condition is nullable,
        /// it may be left out, and it is then forwarded as null.
        /// </summary>
        [Route("subcondition_list")]
        [HttpGet]
        [ResponseType(typeof(List<SelectListItemDto>))]
        public IHttpActionResult GetExamSubconditionList(string examDefinitionCode, TargetGroupCondEnum? condition)
        {
            var times = _examBusiness.GetExamSubconditionList(examDefinitionCode, condition);
            return Ok(times);
        }
    }
}
