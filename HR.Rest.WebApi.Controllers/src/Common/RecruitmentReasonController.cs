/*
 * Serves a read-only, paged list of recruitment reasons through one GET at the route prefix's
 * root. The request's query string becomes a filter query. An invalid query returns 400 with its
 * validation errors. A valid one is passed to the injected business object, and the resulting page
 * is wrapped together with the query into the response.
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
using ObreVio.Objects.Domain.Recruitment;
using System.Collections.Generic;
using System.Net;
using System.Web.Http;
using System.Web.Http.Description;

namespace HR.Rest.WebApi.Controllers.v1.Common
{
    /// <summary>
    /// This class asks for the HRR module license rather than HR, and the check covers every action
    /// in the class.
    /// </summary>
    [SsoLicenseAuthorize(SsoModule.HRR)]
    [RoutePrefix("api/v1/recruitment_reasons")]
    public class RecruitmentReasonController : BaseApiController
    {
        private readonly IRecruitmentReasonBusiness _business;

        public RecruitmentReasonController(IRecruitmentReasonBusiness business)
        {
            _business = business;
        }

        /// <summary>
        /// Gets all available recruitment reasons.
        /// </summary>
        /// <returns>List of recruitment reasons</returns>
        [ResponseType(typeof(PagedResult<RecruitmentReasonDTO>))]
        [Route("")]
        public IHttpActionResult Get()
        {
            /*
              Sample query: /api/v1/recruitment_reasons?filter[limit]=20&filter[order]=Code%20desc&filter[fields]=Code,ACIKLAMA&filter[where][or][0][Code][Like]=|A||D|&filter[where][or][1][Code][Like]=|B||D|&filter[offset]=20
             */
            var query = FilterDtoQueryBuilder.Build(Request);

            // A malformed filter is rejected here, before the business layer is ever called.
            if (query.HasError())
                return Content(HttpStatusCode.BadRequest, query.ValidationErrors);

            var result = _business.GetPageOf(query.Filter);

            // Both the query and the page go into the paged response described by the ResponseType
            // attribute.
            var pagedResult = FilterDtoQueryBuilder.GetPagedResult(query, result);

            return Ok(pagedResult);
        }
    }
}
