/*
 * Serves the REST endpoints for prize/punishment reasons, which are keyed by an integer id, and
 * passes all data work to the injected business object. The read endpoints build a filter query
 * from the request and answer 400 with the validation errors if the query is bad. Put, Patch and
 * Delete first check with IsExists, so they can pick between 404, 201 and 200. When a record is
 * created, the Location link for the 201 response is built from the controller's own Get(int)
 * action.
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
    [RoutePrefix("api/v1/prize_punishment_reasons")]
    public class PrizePunishmentReasonController : BaseApiController
    {
        private readonly IPrizePunishmentReasonBusiness _business;

        public PrizePunishmentReasonController(IPrizePunishmentReasonBusiness business)
        {
            _business = business;
        }


        [Route("{id:int}", Name = "GetPrizePunishmentReasonByCode")]
        [ResponseType(typeof(PrizePunishmentReasonDTO))]
        public IHttpActionResult Get(int id)
        {
            var dtoQuery = FilterDtoQueryBuilder.Build(Request, "id");
            if (dtoQuery.HasError())
            {
                return Content(HttpStatusCode.BadRequest, dtoQuery.ValidationErrors);
            }

            var prizePunishmentReason = _business.GetById(id,dtoQuery.GetExpandableFilter());

            // A missing record gives 404. When the query names fields, the DTO is passed through
            // InjectFrom with those fields before it is returned.
            return prizePunishmentReason.NotAssigned() ? (IHttpActionResult)NotFound() : Ok(dtoQuery.HasFields() ? prizePunishmentReason.InjectFrom(prizePunishmentReason, dtoQuery.Filter.Fields) : prizePunishmentReason);
        }

        [ResponseType(typeof(PagedResult<PrizePunishmentReasonDTO>))]
        [Route("")]
        public IHttpActionResult Get()
        {
            var dtoQuery = FilterDtoQueryBuilder.Build(Request);
            if (dtoQuery.HasError())
            {
                return Content(HttpStatusCode.BadRequest, dtoQuery.ValidationErrors);
            }

            var pagedResult = _business.GetPageOf(dtoQuery.Filter);

            // GetPagedResult combines the parsed query with the business page to form the
            // PagedResult body.
            return Ok(FilterDtoQueryBuilder.GetPagedResult(dtoQuery, pagedResult));
        }

        [Route("")]
        public IHttpActionResult Post(PrizePunishmentReasonDTO prizePunishmentReason)
        {
            var id = _business.CreateAndGetId(prizePunishmentReason);
            // The business layer assigns the id, so it is copied onto the DTO before it is echoed
            // back in the 201 body.
            prizePunishmentReason.Id = id;
            return Created(Url.GetLink<PrizePunishmentReasonController>((a) => ((a).Get(id))), prizePunishmentReason);
        }

        [Route("{id:int}")]
        public IHttpActionResult Put(int id, [FromBody] PrizePunishmentReasonDTO prizePunishmentReason)
        {
            // A body Id of 0 counts as "not given"; any other Id must match the route id.
            if (prizePunishmentReason.Id != 0 && !id.Equals(prizePunishmentReason.Id))
            {
                return BadRequest();
            }
            var isExists = _business.IsExists(id);
            if (isExists)
                prizePunishmentReason.Id = id;
            var newId = _business.CreateOrUpdateAndGetId(prizePunishmentReason);
            prizePunishmentReason.Id = newId;
            // Example: PUT /5 with Id 0 and no record 5. The business call creates a record and
            // returns newId, which the Location link uses and which need not be 5. An update
            // answers 200 with no body.
            return !isExists ? Created(Url.GetLink<PrizePunishmentReasonController>((a) => ((a).Get(newId))), prizePunishmentReason) : Ok();
        }

        [Route("{id:int}")]
        public IHttpActionResult Patch(int id, [FromBody]PrizePunishmentReasonDTO prizePunishmentReason)
        {
            if (prizePunishmentReason.Id != 0 && !id.Equals(prizePunishmentReason.Id))
            {
                return BadRequest();
            }
            if (!_business.IsExists(id))
            {
                return NotFound();
            }

            // The route id is passed separately, so the update targets that id even when the body
            // Id is 0.
            _business.PartialUpdate(id, prizePunishmentReason);

            return Ok();
        }

        [Route("{id:int}")]
        public IHttpActionResult Delete(int id)
        {
            if (!_business.IsExists(id))
            {
                return NotFound();
            }

            _business.DeleteById(id);

            return StatusCode(HttpStatusCode.NoContent);
        }
    }
}
