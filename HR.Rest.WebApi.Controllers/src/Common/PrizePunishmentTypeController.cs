/*
 * Serves the REST endpoints for prize/punishment types, which are keyed by a string code, and
 * passes all data work to the injected business object. Read endpoints parse the request into a
 * filter query and answer 400 on validation errors. Put, Patch and Delete check IsExists before
 * acting, so they can return 404, 201 or 200 as fits. The Location link for a created record is
 * built from this controller's Get(string) action.
 */
using System.Net;
using System.Web.Http;
using System.Web.Http.Description;
using HR.Rest.Core.Base;
using HR.Rest.Core.Exceptions;
using HR.Rest.Core.Helpers;
using HR.Rest.Core.Models.Common;
using Dorlevel.Framework.Utils.Extensions;
using Dorlevel.HR.Business.Interfaces.Common;
using Dorlevel.HR.DTO.Common;
using Dorlevel.HR.Lib;
using Ploeh.Hyprlinkr;
using HR.Rest.Core.Attributes;

using HR.Rest.Core.Security;

namespace HR.Rest.WebApi.Controllers.v1.Common
{
    [SsoLicenseAuthorize(SsoModule.HRMDetayTanim)]
    [RoutePrefix("api/v1/prize_punishment_types")]
    public class PrizePunishmentTypeController : BaseApiController
    {
        private readonly IPrizePunishmentTypeBusiness _business;

        public PrizePunishmentTypeController(IPrizePunishmentTypeBusiness business)
        {
            _business = business;
        }


        [Route("{code}", Name = "GetPrizePunishmentTypeByCode")]
        [ResponseType(typeof(PrizePunishmentTypeDTO))]
        public IHttpActionResult Get(string code)
        {
            var dtoQuery = FilterDtoQueryBuilder.Build(Request, "code");
            if (dtoQuery.HasError())
            {
                return Content(HttpStatusCode.BadRequest, dtoQuery.ValidationErrors);
            }

            var prizePunishmentType = _business.GetById(code,dtoQuery.GetExpandableFilter());

            // A record that is not assigned gives 404. When specific fields are requested, the DTO
            // is passed through InjectFrom with those fields.
            return prizePunishmentType.NotAssigned() ? (IHttpActionResult)NotFound() : Ok(dtoQuery.HasFields() ? prizePunishmentType.InjectFrom(prizePunishmentType, dtoQuery.Filter.Fields) : prizePunishmentType);
        }

        [ResponseType(typeof(PagedResult<PrizePunishmentTypeDTO>))]
        [Route("")]
        public IHttpActionResult Get()
        {
            var dtoQuery = FilterDtoQueryBuilder.Build(Request);
            if (dtoQuery.HasError())
            {
                return Content(HttpStatusCode.BadRequest, dtoQuery.ValidationErrors);
            }

            var pagedResult = _business.GetPageOf(dtoQuery.Filter);

            return Ok(FilterDtoQueryBuilder.GetPagedResult(dtoQuery, pagedResult));
        }

        [Route("")]
        public IHttpActionResult Post(PrizePunishmentTypeDTO prizePunishmentType)
        {
            var code = _business.CreateAndGetId(prizePunishmentType);
            // The link uses the value returned by CreateAndGetId, but that value is not written
            // back onto the DTO in the response body.
            return Created(Url.GetLink<PrizePunishmentTypeController>((a) => ((a).Get(code))), prizePunishmentType);
        }

        [Route("{code}")]
        public IHttpActionResult Put(string code, [FromBody] PrizePunishmentTypeDTO prizePunishmentType)
        {
            // A null or empty body Code is accepted. A non-empty Code must equal the route code
            // exactly, since string.Equals is case-sensitive.
            if (!string.IsNullOrEmpty(prizePunishmentType.Code) && !code.Equals(prizePunishmentType.Code))
            {
                return BadRequest();
            }
            var isExists = _business.IsExists(code);
            // The route code is always written onto the DTO, so both create and update use the
            // code from the URL. For example, PUT /ABC creates or updates "ABC".
            prizePunishmentType.Code = code;
            _business.CreateOrUpdateAndGetId(prizePunishmentType);
            // Created links to the route code, while an existing record answers 200 with no body.
            return !isExists ? Created(Url.GetLink<PrizePunishmentTypeController>((a) => ((a).Get(code))), prizePunishmentType) : Ok();
        }

        [Route("{code}")]
        public IHttpActionResult Patch(string code, [FromBody]PrizePunishmentTypeDTO prizePunishmentType)
        {
            if (!string.IsNullOrEmpty(prizePunishmentType.Code) && !code.Equals(prizePunishmentType.Code))
            {
                return BadRequest();
            }
            if (!_business.IsExists(code))
            {
                return NotFound();
            }

            // The route code picks the record to update, so a body without a Code still updates
            // the right one.
            _business.PartialUpdate(code, prizePunishmentType);

            return Ok();
        }

        [Route("{code}")]
        public IHttpActionResult Delete(string code)
        {
            if (!_business.IsExists(code))
            {
                return NotFound();
            }

            _business.DeleteById(code);

            return StatusCode(HttpStatusCode.NoContent);
        }
    }
}
