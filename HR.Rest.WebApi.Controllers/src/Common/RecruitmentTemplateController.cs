/*
 * Returns the one recruitment request template that the business layer reports as valid, through
 * GET on the valid sub-route. The query is parsed the same way as in the list endpoints, and a
 * parse error returns 400. When no template is found the response is 404; otherwise it is 200
 * carrying the template.
 */
using HR.Rest.Core.Annotations;
using HR.Rest.Core.Attributes;
using HR.Rest.Core.Base;
using HR.Rest.Core.Exceptions;
using HR.Rest.Core.Extensions;
using HR.Rest.Core.Helpers;
using HR.Rest.Core.Security;
using Dorlevel.Framework.Utils.Extensions;
using Dorlevel.HR.Business.Interfaces.Common;
using Dorlevel.HR.DTO.General;
using Dorlevel.HR.DTO.Recruit;
using System.Net;
using System.Web.Http;
using System.Web.Http.Description;
using Ploeh.Hyprlinkr;

namespace HR.Rest.WebApi.Controllers.v1.Common
{
    /// <summary>
    /// Every action here needs the HRR module license, checked at class level.
    /// </summary>
    [SsoLicenseAuthorize(SsoModule.HRR)]
    [RoutePrefix("api/v1/recruitment_templates")]
    public class RecruitmentTemplateController : BaseApiController
    {
        private readonly IRecruitmentTemplateBusiness _business;

        public RecruitmentTemplateController(IRecruitmentTemplateBusiness business)
        {
            _business = business;
        }

        /// <summary>
        /// Gets the valid recruitment request template.
        /// </summary>
        /// <returns></returns>
        [ResponseType(typeof(PerRequestTemplateDTO))]
        [Route("valid")]
        [HttpGet]
        public IHttpActionResult Get()
        {
            /*
             Sample query: /api/v1/recruitment_templates/valid
             */
            var query = FilterDtoQueryBuilder.Build(Request);

            if (query.HasError())
                return Content(HttpStatusCode.BadRequest, query.ValidationErrors);

            // The parsed filter is passed along, so options from the query string reach the
            // template lookup.
            var result = _business.GetValidTemplateIfExist(query.Filter);

            // An unassigned result means no valid template exists, so it maps to NotFound instead
            // of an empty 200.
            return result.NotAssigned() ? (IHttpActionResult)NotFound() : Ok(result);
        }
    }
}
