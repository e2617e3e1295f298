/*
 * Serves create, read, update and delete endpoints for service routing records keyed by a string
 * code, and hands every read and write to the injected business object. The two reads first parse
 * query-string filter options and answer 400 with the validation errors when parsing fails. PUT
 * and PATCH reject a body whose non-empty Code differs from the route code before anything is
 * stored. PATCH and DELETE check that the code exists first, so a missing record gives 404 instead
 * of reaching the business call.
 */
using System.Net;
using System.Web.Http;
using System.Web.Http.Description;
using HR.Rest.Core.Attributes;
using HR.Rest.Core.Base;
using HR.Rest.Core.Constants;
using HR.Rest.Core.Exceptions;
using HR.Rest.Core.Helpers;
using HR.Rest.Core.Models.Common;
using HR.Rest.Core.Security;
using Dorlevel.HR.Business.Interfaces.Common;
using Dorlevel.HR.DTO.Common;
using Dorlevel.HR.Lib;
using Dorlevel.Framework.Utils.Extensions;
using Ploeh.Hyprlinkr;

namespace HR.Rest.WebApi.Controllers.v1.Common
{
    /// <summary>
    /// Set at class level, so this authorization check for the Common module runs before every
    /// action below.
    /// </summary>
    [SsoLicenseAuthorize(SsoModule.Common)]
    [RoutePrefix("api/v1/service_routings")]
    public class ServiceRoutingController : BaseApiController
    {
        private readonly IServiceRoutingBusiness _business;

        public ServiceRoutingController(IServiceRoutingBusiness business)
        {
            _business = business;
        }

        #region GET (by id of value type PK)

        [Route("{code}", Name = "GetServiceRoutingByCode")]
        [ResponseType(typeof(ServiceRoutingDTO))]
        public IHttpActionResult Get(string code)
        {
            // The route parameter name "code" is passed along with the request when the filter is
            // built.
            var filterDtoQuery = FilterDtoQueryBuilder.Build(Request, new[] { "code" });
            if (filterDtoQuery.HasError())
                return Content(HttpStatusCode.BadRequest, filterDtoQuery.ValidationErrors);

            var result = _business.GetById(code, filterDtoQuery.GetExpandableFilter());
            // When the query asks for specific fields, the record is projected onto a
            // ServiceRoutingDTO holding only those fields; otherwise the whole record is returned.
            return result.NotAssigned()
                ? NotFound()
                : Ok(filterDtoQuery.HasFields()
                    ? result.InjectFrom<ServiceRoutingDTO>(result, filterDtoQuery.Filter.Fields)
                    : result);
        }
        #endregion

        [ResponseType(typeof(PagedResult<ServiceRoutingDTO>))]
        [Route("")]
        public IHttpActionResult Get()
        {
            var filterDtoQuery = FilterDtoQueryBuilder.Build(Request);
            if (filterDtoQuery.HasError())
                return Content(HttpStatusCode.BadRequest, filterDtoQuery.ValidationErrors);

            // The parsed filter drives paging on the business side, and the builder wraps the rows
            // together with the paging data from the same filter query.
            var queryResult = _business.GetPageOf(filterDtoQuery.Filter);
            return Ok(FilterDtoQueryBuilder.GetPagedResult(filterDtoQuery, queryResult));
        }

        #region POST : Insert new resource

        [Route("")]
        public IHttpActionResult Post(ServiceRoutingDTO serviceRouting)
        {
            #region Get identity column value after create for location header

            // The store decides the final code, so it is written back onto the DTO and the
            // response body and Location header both carry the stored key, which the link helper
            // builds from the Get(code) action as service_routings/{code}.
            var code = _business.CreateAndGetId(serviceRouting);
            serviceRouting.Code = code;
            var location = Created(Url.GetLink<ServiceRoutingController>(a => a.Get(code)), serviceRouting);
            return location;

            #endregion
        }

        #endregion

        #region PUT actions

        [Route("{code}")]
        public IHttpActionResult Put(
            string code,
            [FromBody] ServiceRoutingDTO serviceRouting)
        {
            // Example: a PUT to /ABC with body Code "XYZ" gives 400, while a null or empty body
            // Code is accepted and overwritten below. The comparison is ordinal and
            // case-sensitive.
            if (!string.IsNullOrEmpty(serviceRouting.Code)
                && !code.Equals(serviceRouting.Code))
                return BadRequest();

            // Existence must be read before the upsert, because afterwards the record always
            // exists; the flag picks 200 for a replaced record and 201 with a Location for a new
            // one.
            var exists = _business.IsExists(code);

            serviceRouting.Code = code;
            _business.CreateOrUpdateAndGetId(serviceRouting);

            var result = exists ? (IHttpActionResult)Ok() : Created(Url.GetLink<ServiceRoutingController>(a => a.Get(code)), serviceRouting);
            return result;
        }

        #endregion

        #region PATCH actions

        [Route("{code}")]
        public IHttpActionResult Patch(
             string code,
             [FromBody] ServiceRoutingDTO serviceRouting)
        {
            if (!string.IsNullOrEmpty(serviceRouting.Code)
                && !code.Equals(serviceRouting.Code))
                return BadRequest();

            // A partial update applies only to an existing record; unlike PUT, PATCH never creates
            // one.
            if (!_business.IsExists(code))
                return NotFound();

            _business.PartialUpdate(code, serviceRouting);
            return Ok();
        }

        #endregion

        #region DELETE rows

        [Route("{code}")]
        public IHttpActionResult Delete(string code)
        {
            if (!_business.IsExists(code))
                return NotFound();

            _business.DeleteById(code);

            // A successful delete returns 204 with no body.
            return StatusCode(HttpStatusCode.NoContent);
        }

        #endregion

    }
}
