/*
 * Serves university types under api/v1/university_types with the same request handling as the
 * university endpoints, and is licence-gated to the School module. Reads build a filter from the
 * query string and reject an invalid one with 400 before calling IUniversityTypeBusiness. Writes
 * pass the DTO to that business object and translate its answers into 200, 201, 204, 400 or 404.
 * The integer code in the route identifies the record for every action that takes one.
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
    [RoutePrefix("api/v1/university_types")]
    public class UniversityTypeController : BaseApiController
    {
        private readonly IUniversityTypeBusiness _business;

        public UniversityTypeController(IUniversityTypeBusiness business)
        {
            _business = business;
        }

        #region Popular

        [Route("{code:int}", Name = "GetUniversityTypeByCode")]
        [ResponseType(typeof(UniversityTypeDTO))]
        public IHttpActionResult Get(int code)
        {
            // Validation runs before any lookup, so a malformed query gives 400 even for a code
            // that does not exist.
            var filter = FilterDtoQueryBuilder.Build(Request, nameof(code));
            if (filter.HasError()) return Content(HttpStatusCode.BadRequest, filter.ValidationErrors);

            var result = _business.GetById(code, filter.GetExpandableFilter());

            // A result flagged by NotAssigned becomes 404; a fields list in the query sends the
            // result through Injector.InjectFrom with those names.
            return result.NotAssigned() ? (IHttpActionResult)NotFound() : Ok(filter.HasFields() ? Injector.InjectFrom(result, result, filter.Filter.Fields) : result);
        }

        [ResponseType(typeof(PagedResult<UniversityTypeDTO>))]
        [Route("")]
        public IHttpActionResult Get()
        {
            var filter = FilterDtoQueryBuilder.Build(Request);
            if (filter.HasError()) return Content(HttpStatusCode.BadRequest, filter.ValidationErrors);

            var result = _business.GetPageOf(filter.Filter);
            // The business layer returns one page for the filter, and GetPagedResult wraps it
            // together with the filter into the PagedResult reply.
            return Ok(FilterDtoQueryBuilder.GetPagedResult(filter, result));
        }

        #endregion

        #region Manipulate

        [Route("")]
        public IHttpActionResult Post(UniversityTypeDTO universityType)
        {
            var code = _business.CreateAndGetId(universityType);
            // Copying the new code onto the DTO lets the Location link and the 201 body both point
            // at the stored record.
            universityType.Code = code;
            return Created(Url.GetLink<UniversityTypeController>(u => u.Get(code)), universityType);
        }

        [Route("{code:int}")]
        public IHttpActionResult Put(int code, [FromBody] UniversityTypeDTO universityType)
        {
            // Code 0 in the body means unset; a non-zero code that differs from the route, such as
            // route 3 with body 4, is rejected with 400.
            if (universityType.Code != 0 && !code.Equals(universityType.Code)) return BadRequest();

            // This check comes before the write, since the upsert would make it true; true gives a
            // bare 200, false a 201 whose link uses the code the upsert returned.
            var isExist = _business.IsExists(code);
            // The route code overrides the body so that the upsert targets the addressed record.
            universityType.Code = code;
            var newCode = _business.CreateOrUpdateAndGetId(universityType);
            universityType.Code = newCode;

            return isExist ? (IHttpActionResult)Ok() : Created(Url.GetLink<UniversityTypeController>(u => u.Get(newCode)), universityType);
        }

        [Route("{code:int}")]
        public IHttpActionResult Patch(int code, [FromBody] UniversityTypeDTO universityType)
        {
            if (universityType.Code != 0 && !code.Equals(universityType.Code)) return BadRequest();
            // A partial update needs an existing record and gives 404 otherwise; the code check
            // above runs first.
            if (!_business.IsExists(code)) return NotFound();

            _business.PartialUpdate(code, universityType);
            return Ok();
        }

        [Route("{code:int}")]
        public IHttpActionResult Delete(int code)
        {
            if (!_business.IsExists(code)) return NotFound();

            _business.DeleteById(code);
            return StatusCode(HttpStatusCode.NoContent);
        }

        #endregion
    }
}
