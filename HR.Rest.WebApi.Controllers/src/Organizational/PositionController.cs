/*
 * Serves create, read, update and delete over HTTP for positions under api/v1/positions, each
 * keyed by a string code, for callers that pass the SsoLicenseAuthorize check on the common
 * module. Each action checks the request, hands the storage work to the injected
 * IPositionBusiness, and turns the result into a status code. Reads parse query options with
 * FilterDtoQueryBuilder and answer 400 with its validation errors when parsing fails. Actions that
 * create a record answer 201 with a Location link built from the single-item Get.
 */
using HR.Rest.Core.Attributes;
using HR.Rest.Core.Base;
using HR.Rest.Core.Exceptions;
using HR.Rest.Core.Helpers;
using HR.Rest.Core.Models.Common;
using HR.Rest.Core.Security;
using Dorlevel.Framework.Utils.Extensions;
using Dorlevel.HR.Business.Interfaces.Organization;
using Dorlevel.HR.DTO.Organization;
using Dorlevel.HR.Lib;
using ObreVio.Objects.Domain.Organization;
using Ploeh.Hyprlinkr;
using System.Net;
using System.Net.Http.Headers;
using System.Web.Http;
using System.Web.Http.Description;

namespace HR.Rest.WebApi.Controllers.v1.Organizational
{
    [RoutePrefix("api/v1/positions")]
    [SsoLicenseAuthorize(SsoModule.CommonModule)]
    public class PositionController : BaseApiController
    {
        private readonly IPositionBusiness _business;

        public PositionController(IPositionBusiness business)
        {
            _business = business;
        }

        [Route("{code}", Name = "GetPositionByCode")]
        [ResponseType(typeof(PositionDTO))]
        public IHttpActionResult Get(string code)
        {
            var filter = FilterDtoQueryBuilder.Build(Request, "code");
            if (filter.HasError())
                return Content(HttpStatusCode.BadRequest, filter.ValidationErrors);

            var position = _business.GetById(code, filter.GetExpandableFilter());
            // A missing record gives 404. When the query names specific fields, the object
            // InjectFrom builds from those fields is returned in place of the whole DTO.
            return !CommonExtension.NotAssigned(position) ?
                Ok(filter.HasFields() ? (dynamic)position.InjectFrom(position, filter.Filter.Fields) : position) :
                (IHttpActionResult)NotFound();
        }

        [Route("")]
        [ResponseType(typeof(PagedResult<PositionDTO>))]
        public IHttpActionResult Get()
        {
            var filter = FilterDtoQueryBuilder.Build(Request);
            if (filter.HasError())
                return Content(HttpStatusCode.BadRequest, filter.ValidationErrors);

            var position = _business.GetPageOf(filter.Filter);
            // GetPagedResult wraps the page together with the parsed filter, so the body is a
            // PagedResult rather than a bare list.
            return Ok(FilterDtoQueryBuilder.GetPagedResult(filter, position));
        }

        [Route("")]
        public IHttpActionResult Post(PositionDTO position)
        {
            var code = _business.CreateAndGetId(position);
            // The body echoes the DTO as posted, not a reloaded copy. Only the Location uses the
            // code that the business layer assigned.
            return Created(Url.GetLink((PositionController a) => a.Get(code)), position);
        }

        [Route("{code}")]
        public IHttpActionResult Put(string code, [FromBody]PositionDTO position)
        {
            // The route code wins: the body code may be empty or equal to it, otherwise the answer
            // is 400. The comparison is ordinal and case-sensitive, so a body code "a1" against
            // route "A1" is rejected.
            if (!string.IsNullOrEmpty(position.Code) && !code.Equals(position.Code))
                return BadRequest();

            // Existence has to be read before the upsert. Read afterwards it would always be true,
            // and a newly created record would get 200 instead of 201.
            var isExists = _business.IsExists(code);
            position.Code = code;
            _business.CreateOrUpdateAndGetId(position);
            return !isExists ?
                Created(Url.GetLink((PositionController a) => a.Get(code)), position) : (IHttpActionResult)Ok();
        }

        [Route("{code}")]
        public IHttpActionResult Patch(string code, [FromBody]PositionDTO position)
        {
            if (!string.IsNullOrEmpty(position.Code) && !code.Equals(position.Code))
                return BadRequest();

            // Unlike Put, Patch never creates a record, so an unknown code yields 404.
            if (!_business.IsExists(code))
                return NotFound();

            _business.PartialUpdate(code, position);
            return Ok();
        }

        [Route("{code}")]
        public IHttpActionResult Delete(string code)
        {
            if (!_business.IsExists(code))
                return NotFound();

            _business.DeleteById(code);
            return StatusCode(HttpStatusCode.NoContent);
        }
    }
}
