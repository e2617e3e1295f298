/*
 * Exposes REST endpoints for countries keyed by an integer code and hands all data work to the
 * injected country business object. Reads build a query filter from the request and answer 400
 * with its validation errors before any lookup. Writes copy the route code into the body, so the
 * code in the URL is the one that is used.
 */
using System.Net;
using System.Web.Http;
using System.Web.Http.Description;
using HR.Rest.Core.Attributes;
using HR.Rest.Core.Base;
using HR.Rest.Core.Exceptions;
using HR.Rest.Core.Helpers;
using HR.Rest.Core.Security;
using Dorlevel.Framework.Utils.Extensions;
using Dorlevel.HR.Business.Interfaces.Geographical;
using Dorlevel.HR.DTO.Common.GeographicalDefinitions;
using Dorlevel.HR.Lib;
using ObreVio.Objects.Domain.Geographical;
using Ploeh.Hyprlinkr;

namespace HR.Rest.WebApi.Controllers.v1.Geographical
{
    /// <summary>
    /// ApiController Service for Country
    /// </summary>
    [SsoLicenseAuthorize(SsoModule.Module34022)]
    [RoutePrefix("api/v1/countries")]
    public class CountryController : BaseApiController
    {
        /// <summary>
        /// Set once by the constructor; every action reads or writes countries only through this
        /// object.
        /// </summary>
        private readonly ICountryBusiness _business;

        /// <summary>
        /// Constructor for CountryController
        /// </summary>
        /// <param name="business"></param>
        public CountryController(ICountryBusiness business)
        {
            _business = business;
        }

        /// <summary>
        /// Service for Select Country By Code
        /// </summary>
        /// <param name="code"></param>
        /// <returns></returns>
        [Route("{code:int}", Name = "GetCountryByCode")]
        [ResponseType(typeof(CountryDTO))]
        public IHttpActionResult Get(int code)
        {
            var queryFilter = FilterDtoQueryBuilder.Build(Request, "code");

            if (queryFilter.HasError()) return Content(HttpStatusCode.BadRequest, queryFilter.ValidationErrors);
            // The expandable part of the parsed filter travels with the lookup.
            var data = _business.GetById(code, queryFilter.GetExpandableFilter());


            // A missing result gives 404; otherwise, when fields were requested, InjectFrom is
            // called with the requested field list before the data is returned.
            return !data.NotAssigned() ? Ok(queryFilter.HasFields() ? data.InjectFrom(data, queryFilter.Filter.Fields) : data) : (IHttpActionResult) NotFound();
        }



        /// <summary>
        /// Service for Select order Country
        /// </summary>
        /// <returns></returns>
        [ResponseType(typeof(HR.Rest.Core.Models.Common.PagedResult<CountryDTO>))]
        [Route("")]
        public IHttpActionResult Get()
        {
            var queryFilter = FilterDtoQueryBuilder.Build(Request);
            if (queryFilter.HasError()) return Content(HttpStatusCode.BadRequest, queryFilter.ValidationErrors);
            // The whole filter is passed so the business layer can apply it when fetching the
            // page.
            var page = _business.GetPageOf(queryFilter.Filter); 

            // The query filter and the page are combined into the paged result returned to the
            // client.
            return Ok(FilterDtoQueryBuilder.GetPagedResult<CountryDTO>(queryFilter, page));
        }

        /// <summary>
        /// Service for Create Country
        /// </summary>
        /// <param name="country"></param>
        /// <returns></returns>
        [Route("")]
        public IHttpActionResult Post(CountryDTO country)
        {
            var code = _business.CreateAndGetId(country);
            // The body is updated with the code the business layer returned, so the 201 response
            // body matches the Location link built from Get(code).
            country.Code = code;
            return Created(Url.GetLink<CountryController>(a=>a.Get(code)), country);
        }


        /// <summary>
        /// Service for Update Country
        /// </summary>
        /// <param name="code"></param>
        /// <param name="country"></param>
        /// <returns></returns>
        [Route("{code:int}")]
        public IHttpActionResult Put(int code, [FromBody] CountryDTO country)
        {
            // A body code of 0 counts as absent; for example, route 5 with body 7 gives 400, while
            // body 0 goes on and uses 5.
            if (country.Code != 0 && !code.Equals(country.Code)) return BadRequest();
            country.Code = code;
            // Existence is checked before the upsert, because afterwards the record would exist;
            // this picks 201 for a new record or 200 for an update.
            var isExists = _business.IsExists(code);
            var newCode = _business.CreateOrUpdateAndGetId(country);
            country.Code = newCode;
            return !isExists ? Created(Url.GetLink<CountryController>(a => a.Get(newCode)), country) : (IHttpActionResult) Ok();
        }


        /// <summary>
        /// Service for Partial Update Country
        /// </summary>
        /// <param name="code"></param>
        /// <param name="country"></param>
        /// <returns></returns>
        [Route("{code:int}")]
        public IHttpActionResult Patch(int code, [FromBody] CountryDTO country)
        {
            // Uses the same code-matching rule as Put.
            if (country.Code != 0 && !code.Equals(country.Code)) return BadRequest();
            // Unlike Put, Patch never creates: an unknown code gives 404.
            if (!_business.IsExists(code)) return NotFound();
            _business.PartialUpdate(code, country);
            return Ok();
        }

        /// <summary>
        /// Service for Delete Country
        /// </summary>
        /// <param name="code"></param>
        /// <returns></returns>
        [Route("{code:int}")]
        public IHttpActionResult Delete(int code)
        {
            // Returns 404 for an unknown code and 204 after a successful delete.
            if (!_business.IsExists(code)) return NotFound();
            _business.DeleteById(code);
            return StatusCode(HttpStatusCode.NoContent);
        }
    }
}
