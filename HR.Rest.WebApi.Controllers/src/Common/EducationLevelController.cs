/*
 * Serves a read-only, paged list of education levels through a single GET at the route prefix's
 * root. The request is parsed into a filter query. An invalid query is answered with 400 and its
 * validation errors. Otherwise the filter goes to the injected business object, and the page it
 * returns is wrapped together with the query into the response.
 */
using HR.Rest.Core.Annotations;
using HR.Rest.Core.Attributes;
using HR.Rest.Core.Base;
using HR.Rest.Core.Exceptions;
using HR.Rest.Core.Extensions;
using HR.Rest.Core.Helpers;
using HR.Rest.Core.Models.Common;
using HR.Rest.Core.Security;
using Dorlevel.HR.Business.Interfaces.Common;
using Dorlevel.HR.DTO.Common;
using Dorlevel.HR.DTO.General;
using ObreVio.Objects.Domain.Common;
using System.Collections.Generic;
using System.Net;
using System.Web.Http;
using System.Web.Http.Description;

namespace HR.Rest.WebApi.Controllers.v1.Common
{
    /// <summary>
    /// The license check is set on the class, so it guards every action, here for the HR module.
    /// </summary>
    [SsoLicenseAuthorize(SsoModule.HR)]
    [RoutePrefix("api/v1/education_levels")]
    public class EducationLevelController : BaseApiController
    {
        private readonly IEducationLevelBusiness _business;

        public EducationLevelController(IEducationLevelBusiness business)
        {
            _business = business;
        }

        /// <summary>
        /// Gets all available education levels.
        /// </summary>
        /// <returns>List of education levels</returns>
        [ResponseType(typeof(PagedResult<EducationLevelDTO>))]
        [Route("")]
        public IHttpActionResult Get()
        {
            /*
              Sample query: /api/v1/education_levels?filter[limit]=20&filter[order]=Code%20desc&filter[fields]=Code,ACIKLAMA&filter[where][or][0][Code][Like]=|A||D|&filter[where][or][1][Code][Like]=|B||D|&filter[offset]=20
             */
            var query = FilterDtoQueryBuilder.Build(Request);

            // This check comes before any business call, so a malformed filter never reaches the
            // data layer.
            if (query.HasError())
                return Content(HttpStatusCode.BadRequest, query.ValidationErrors);

            var result = _business.GetPageOf(query.Filter);

            // The response combines the parsed query with the fetched page, matching the
            // PagedResult type declared above.
            var pagedResult = FilterDtoQueryBuilder.GetPagedResult(query, result);

            return Ok(pagedResult);
        }
    }
}
