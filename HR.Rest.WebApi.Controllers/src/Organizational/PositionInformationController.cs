/*
 * Offers one read-only endpoint, GET api/v1/positionInformation/positionInformationList, which
 * returns the competence list for a position code as a paged result.
 */
using System.Collections.Generic;
using System.Web.Http;
using System.Web.Http.Description;
using HR.Rest.Core.Attributes;
using HR.Rest.Core.Base;
using HR.Rest.Core.Helpers;
using HR.Rest.Core.Models.Common;
using HR.Rest.Core.Security;
using Dorlevel.HR.Business.B2E;
using Dorlevel.HR.DTO.B2E;
using Dorlevel.HR.DTO.Common;
using ObreVio.Objects.Domain.Organization;

namespace HR.Rest.WebApi.Controllers.v1.Organizational
{
    [SsoLicenseAuthorize(SsoModule.GenelTanim)]
    [RoutePrefix ("api/v1/positionInformation")]
    public class PositionInformationController : BaseApiController
    {
        private readonly PositionInformationBusiness _positionInformationBusiness;
        public PositionInformationController()
        {
        }

        public PositionInformationController(PositionInformationBusiness positionInformationBusiness)
        {
            _positionInformationBusiness = positionInformationBusiness;
        }

        /// <summary>
        /// The code comes from the query string through [FromUri]; the route itself takes no path
        /// segment.
        /// </summary>
        [Route("positionInformationList")]
        [ResponseType(typeof(PagedResult<PositionInformationDTO>))]
        [HttpGet]
        public IHttpActionResult GetPositionInformation([FromUri]string code)
        {
            // Query-string errors stop the request with 400 before any lookup, and the parsed
            // parameters are reused below to page the list.
            var queryParameter = QueryStringHelper.ParseQueryString(Request, "code");
            if (queryParameter.HasError())
                return Content(System.Net.HttpStatusCode.BadRequest, queryParameter.ValidationErrors);

            // The call goes through the PositionInformationBusiness type rather than the
            // _positionInformationBusiness field, so it does not depend on which constructor built
            // the controller.
            List<PositionCompetenceDTO> result = PositionInformationBusiness.GetCompetenceList(code);
            var pagedResult = QueryStringHelper.GetPagedResult<PositionCompetenceDTO>(queryParameter, result);
            return Ok(pagedResult);
        }
    }
}
