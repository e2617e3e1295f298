/*
 * Serves list, fetch, create, upsert, partial update and delete actions for high school types
 * under api/v1/high_school_types, each allowed only through the SsoLicenseAuthorize check for the
 * Okul module. Every action is a thin wrapper over IHighSchoolTypeBusiness: the controller maps
 * query validation, existence checks and code mismatches to HTTP status codes and leaves storage
 * to the business layer. Codes are ints carried in the route, and write actions copy the stored
 * code back into the DTO before returning it.
 */
#region Using Directives

using HR.Rest.Core.Attributes;
using HR.Rest.Core.Base;
using HR.Rest.Core.Exceptions;
using HR.Rest.Core.Helpers;
using HR.Rest.Core.Models.Common;
using HR.Rest.Core.Security;
using Dorlevel.Framework.Utils.Extensions;
using Dorlevel.HR.Business.Interfaces.School;
using Dorlevel.HR.DTO.School;
using Dorlevel.HR.Lib;
using ObreVio.Objects.Domain.Common;
using Ploeh.Hyprlinkr;
using System.Net;
using System.Web.Http;
using System.Web.Http.Description;

#endregion Using Directives

namespace HR.Rest.WebApi.Controllers.v1.School
{
    [SsoLicenseAuthorize(SsoModule.Okul)]
    [RoutePrefix("api/v1/high_school_types")]
    public class HighSchoolTypeController : BaseApiController
    {
        private readonly IHighSchoolTypeBusiness _business;

        public HighSchoolTypeController(IHighSchoolTypeBusiness business)
        {
            this._business = business;
        }

        [Route("{code:int}", Name = "GetHighSchoolTypeByCode")]
        [ResponseType(typeof(HighSchoolTypeDTO))]
        public IHttpActionResult Get(int code)
        {
            // Validation errors the builder finds in the query string are returned as a 400 body
            // before any lookup.
            FilterDtoQuery filterDtoQuery = FilterDtoQueryBuilder.Build(Request, "code");
            if (filterDtoQuery.HasError())
            {
                return Content(HttpStatusCode.BadRequest, filterDtoQuery.ValidationErrors);
            }

            HighSchoolTypeDTO object_ = _business.GetById(code, filterDtoQuery.GetExpandableFilter());

            // NotFound is chosen when NotAssigned holds for the fetched DTO. If the query carries
            // a fields list, the DTO goes through InjectFrom with those fields instead of being
            // sent as the full object.
            return object_.NotAssigned()
                ? (IHttpActionResult)NotFound()
                : Ok(filterDtoQuery.HasFields()
                    ? (dynamic)object_.InjectFrom((object)object_, filterDtoQuery.Filter.Fields)
                    : object_);
        }

        [ResponseType(typeof(PagedResult<HighSchoolTypeDTO>))]
        [Route("")]
        public IHttpActionResult Get()
        {
            FilterDtoQuery filterDtoQuery = FilterDtoQueryBuilder.Build(Request);
            if (filterDtoQuery.HasError())
            {
                return Content(HttpStatusCode.BadRequest, filterDtoQuery.ValidationErrors);
            }

            var item = _business.GetPageOf(filterDtoQuery.Filter);

            var page = FilterDtoQueryBuilder.GetPagedResult(filterDtoQuery, item);
            return Ok(page);
        }

        [Route("")]
        public IHttpActionResult Post(HighSchoolTypeDTO highSchoolType)
        {
            int code = _business.CreateAndGetId(highSchoolType);

            highSchoolType.Code = code;

            return Created(Url.GetLink<HighSchoolTypeController>(a => a.Get(code)), highSchoolType);

        }

        [Route("{code:int}")]
        public IHttpActionResult Put(int code, [FromBody] HighSchoolTypeDTO highSchoolType)
        {
            // A Code of 0 in the body means unset, and the route value is used. Route 3 with body
            // Code 4 is rejected with 400.
            if (highSchoolType.Code != 0 && !code.Equals(highSchoolType.Code))
                return BadRequest();

            highSchoolType.Code = code;

            var exists = _business.IsExists(code);

            int newCode = _business.CreateOrUpdateAndGetId(highSchoolType);

            highSchoolType.Code = newCode;

            // This uses the existence flag read before the save: an existing code gets 200 with no
            // body, and a new one gets 201 with a Location link to Get(newCode).
            return exists ? (IHttpActionResult)Ok() : Created(Url.GetLink<HighSchoolTypeController>(a => a.Get(newCode)), highSchoolType);
        }

        [Route("{code:int}")]
        public IHttpActionResult Patch(int code, [FromBody] HighSchoolTypeDTO highSchoolType)
        {
            if (highSchoolType.Code != 0 && !code.Equals(highSchoolType.Code))
                return BadRequest();

            // Unlike Put, Patch never creates a record: a missing code gives 404, and
            // PartialUpdate runs only on an existing record.
            if (!_business.IsExists(code))
                return NotFound();

            _business.PartialUpdate(code, highSchoolType);

            return Ok();
        }

        [Route("{code:int}")]
        public IHttpActionResult Delete(int code)
        {
            if (!_business.IsExists(code))
                return NotFound();

            _business.DeleteById(code);

            return StatusCode(HttpStatusCode.NoContent);
        }
    }
}
