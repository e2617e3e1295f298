/*
 * Exposes universities as a REST resource under api/v1/universities, gated by the School module
 * licence attribute. Each action checks its input, hands the storage work to the injected
 * IUniversityBusiness and turns the outcome into an HTTP status. Reads go through
 * FilterDtoQueryBuilder, which turns query-string options into a filter and answers 400 with its
 * validation errors before the business layer is called. Writes use the route code as the record's
 * identity.
 */
using Dorlevel.HR.DTO.School;
using Dorlevel.HR.Business.Interfaces.School;
using System.Web.Http;
using System.Web.Http.Description;
using System.Net;
using HR.Rest.Core.Base;
using HR.Rest.Core.Helpers;
using HR.Rest.Core.Models.Common;
using Ploeh.Hyprlinkr;
using Dorlevel.HR.Lib;
using ObreVio.Objects.Domain.Common;
using Dorlevel.Framework.Utils.Extensions;
using HR.Rest.Core.Attributes;
using HR.Rest.Core.Security;

namespace HR.Rest.WebApi.Controllers.v1.School
{
    [SsoLicenseAuthorize(SsoModule.School)]
    [RoutePrefix("api/v1/universities")]
    public class UniversityController : BaseApiController
    {
        private readonly IUniversityBusiness _business;

        public UniversityController(IUniversityBusiness business)
        {
            _business = business;
        }

        #region Populate

        [Route("{code:int}", Name = "GetUniversityByCode")]
        [ResponseType(typeof(UniversityDTO))]
        public IHttpActionResult Get(int code)
        {
            // The route parameter's name is passed to the builder together with the request, and a
            // filter with errors ends the request here with 400.
            var filter = FilterDtoQueryBuilder.Build(Request, nameof(code));
            if (filter.HasError()) return Content(HttpStatusCode.BadRequest, filter.ValidationErrors);

            var result = _business.GetById(code, filter.GetExpandableFilter());

            // The NotAssigned check on the lookup result gives 404; otherwise, when the query
            // names fields, the result is passed through Injector.InjectFrom with those field
            // names before it is returned.
            return result.NotAssigned() ? (IHttpActionResult)NotFound() : Ok(filter.HasFields() ? Injector.InjectFrom(result, result, filter.Filter.Fields) : result);
        }

        [ResponseType(typeof(PagedResult<UniversityDTO>))]
        [Route("")]
        public IHttpActionResult Get()
        {
            var filter = FilterDtoQueryBuilder.Build(Request);
            if (filter.HasError()) return Content(HttpStatusCode.BadRequest, filter.ValidationErrors);

            var result = _business.GetPageOf(filter.Filter);
            return Ok(FilterDtoQueryBuilder.GetPagedResult(filter, result));
        }

        #endregion

        #region Manipulate

        [Route("")]
        public IHttpActionResult Post(UniversityDTO university)
        {
            var code = _business.CreateAndGetId(university);
            // The generated code is written back so that both the 201 body and its link to Get
            // carry it.
            university.Code = code;
            return Created(Url.GetLink<UniversityController>(u => u.Get(code)), university);
        }

        [Route("{code:int}")]
        public IHttpActionResult Put(int code, [FromBody] UniversityDTO university)
        {
            // A body code of 0 counts as not given; any other value must match the route, so route
            // 5 with body 7 gives 400, while body 0 or 5 goes on.
            if (university.Code != 0 && !code.Equals(university.Code)) return BadRequest();
            university.Code = code;

            // Existence must be read before the upsert, which would make it true; it chooses
            // between 200 with no body and 201 with a link built from the code the upsert returns.
            var isExist = _business.IsExists(code);
            var newCode = _business.CreateOrUpdateAndGetId(university);
            university.Code = newCode;

            return isExist ? (IHttpActionResult)Ok() : Created(Url.GetLink<UniversityController>(u => u.Get(newCode)), university);
        }

        [Route("{code:int}")]
        public IHttpActionResult Patch(int code, [FromBody] UniversityDTO university)
        {
            if (university.Code != 0 && !code.Equals(university.Code)) return BadRequest();
            // Unlike Put, Patch never creates a record: an unknown code gives 404.
            if (!_business.IsExists(code)) return NotFound();

            _business.PartialUpdate(code, university);
            return Ok();
        }

        [Route("{code:int}")]
        public IHttpActionResult Delete(int code)
        {
            if (!_business.IsExists(code)) return NotFound();

            // Delete answers 404 for an unknown code and 204 with no body once the record is
            // removed.
            _business.DeleteById(code);
            return StatusCode(HttpStatusCode.NoContent);
        }

        #endregion
    }
}
