/*
 * Serves city records under api/v1/cities, with each action making one or two calls on the
 * injected city business object and mapping the outcome to a status code. Reads build a filter
 * from the request and answer 400 on its validation errors before any lookup. Writes key on the
 * city code. Put and Patch reject a body code that differs from the route code. Put, Patch and
 * Delete check existence first, which decides 201 or 200 for Put and 404 for the others.
 */
using Dorlevel.HR.Business.Interfaces.Geographical;
using Dorlevel.HR.DTO.Common.GeographicalDefinitions;
using Dorlevel.HR.DTO.General;
using Dorlevel.HR.Lib;
using ObreVio.Objects.Domain.Geographical;
using ObreVio.Objects.UI;
using HR.Rest.Core.Attributes;
using HR.Rest.Core.Base;
using HR.Rest.Core.Helpers;
using HR.Rest.Core.Models.Common;
using HR.Rest.Core.Security;
using Dorlevel.Framework.Utils.Extensions;
using Ploeh.Hyprlinkr;
using System.Net;
using System.Web.Http;
using System.Web.Http.Description;

namespace HR.Rest.WebApi.Controllers.v1.Geographical {
    [SsoLicenseAuthorize(SsoModule.OES)]
    [RoutePrefix("api/v1/cities")]
    public class CityController : BaseApiController {
        #region Constructors
        private readonly ICityBusiness _business;

        public CityController(ICityBusiness business) {
            _business = business;
        }
        #endregion

        #region Action
        [Route("{code}", Name = "GetCityByCode")]
        [ResponseType(typeof(CityDTO))]
        public IHttpActionResult Get(string code) {
            // The builder gets the request and the "code" parameter name. A validation error ends
            // the action with 400 and the error list before the business layer is reached.
            FilterDtoQuery filterQuery = FilterDtoQueryBuilder.Build(Request, new[] { "code" });

            if (filterQuery.HasError())
                return Content(HttpStatusCode.BadRequest, filterQuery.ValidationErrors);

            // NotAssigned on the result decides 404. When the query names fields, the found DTO
            // goes through InjectFrom with those fields; otherwise it is sent whole.
            CityDTO city = _business.GetById(code, filterQuery.GetExpandableFilter());
            return city.NotAssigned() ? (IHttpActionResult)NotFound() : Ok(filterQuery.HasFields() ? city.InjectFrom(city, filterQuery.Filter.Fields) : city);
        }

        [Route("")]
        [ResponseType(typeof(PagedResult<CityDTO>))]
        public IHttpActionResult GetPaged(string parentValue = "") {
            FilterDtoQuery filterQuery = FilterDtoQueryBuilder.Build(Request, new string[] { "parentValue" });

            if (filterQuery.HasError())
                return Content(HttpStatusCode.BadRequest, filterQuery.ValidationErrors);

            // The country code must match exactly. An empty parentValue adds no country filter.
            if (parentValue.Assigned())
                filterQuery.Filter.Criteria &= new Dorlevel.Framework.Core.DataAccess.Criteria.NCriteria("CountryCode", Dorlevel.Framework.Core.DataAccess.Criteria.NCrType.Equal, parentValue);

            // The business layer pages using the merged criteria, and GetPagedResult wraps that
            // page together with the filter query.
            IPagedResult<CityDTO> city = _business.GetPageOf(filterQuery.Filter);
            return Ok(FilterDtoQueryBuilder.GetPagedResult(filterQuery, city));
        }

        [Route("")]
        public IHttpActionResult Post(CityDTO city) {
            // The returned id becomes the code in the Location link, which Hyprlinkr builds from
            // the Get route; the body echoes the posted DTO.
            string code = _business.CreateAndGetId(city);
            return Created(Url.GetLink<CityController>(a => a.Get(code)), city);
        }

        [Route("{code}")]
        public IHttpActionResult Put(string code, [FromBody] CityDTO city) {
            // Example: PUT api/v1/cities/ABC with body Code "XYZ" gives 400, and the comparison is
            // case-sensitive. A null or empty body code passes and is filled from the route below.
            if (!string.IsNullOrEmpty(city.Code) && !code.Equals(city.Code))
                return BadRequest();

            // Existence is read before the write, so the status tells whether this call created
            // the city (201 with a link) or replaced one (200).
            bool exists = _business.IsExists(code);
            if (string.IsNullOrEmpty(city.Code))
                city.Code = code;
            _business.CreateOrUpdateAndGetId(city);
            return !exists
                    ? (IHttpActionResult)Created(Url.GetLink<CityController>(a => a.Get(code)), city)
                    : Ok();
        }

        [Route("{code}")]
        public IHttpActionResult Patch(string code, [FromBody] CityDTO city) {
            if (!string.IsNullOrEmpty(city.Code) && !code.Equals(city.Code))
                return BadRequest();

            // Unlike Put, Patch never creates: an unknown code ends in 404, and PartialUpdate runs
            // only for an existing city.
            if (!_business.IsExists(code))
                return NotFound();

            _business.PartialUpdate(code, city);
            return Ok();
        }

        [Route("{code}")]
        public IHttpActionResult Delete(string code) {
            // An unknown code answers 404; a completed delete answers 204 with no body.
            if (!_business.IsExists(code))
                return NotFound();

            _business.DeleteById(code);
            return StatusCode(HttpStatusCode.NoContent);
        }
        #endregion
    }
}
