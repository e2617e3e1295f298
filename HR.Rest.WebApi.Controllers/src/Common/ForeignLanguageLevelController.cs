/*
 * Exposes foreign language levels as a versioned REST resource under
 * api/v1/foreign_language_levels, with read, paged list, create, replace, partial update and
 * delete endpoints. Each action delegates storage work to the injected
 * IForeignLanguageLevelBusiness and only maps its outcome to HTTP status codes. The read endpoints
 * first turn the request's query string into a FilterDtoQuery and answer 400 with its validation
 * errors before touching the business layer. The write endpoints that take a route code reject a
 * body whose own nonzero code differs from it.
 */
using HR.Rest.Core.Attributes;
using HR.Rest.Core.Base;
using HR.Rest.Core.Helpers;
using HR.Rest.Core.Models.Common;
using HR.Rest.Core.Security;
using Newtonsoft.Json;
using Dorlevel.Framework.DTO;
using Dorlevel.Framework.Entity.Base;
using Dorlevel.Framework.Persister;
using Dorlevel.Framework.Utils.Extensions;
using Dorlevel.HR.Business.Interfaces;
using Dorlevel.HR.Business.Interfaces.Common;
using Dorlevel.HR.DTO.Common;
using Dorlevel.HR.Lib;
using ObreVio.Objects.Domain.Common;
using Ploeh.Hyprlinkr;
using System.Net;
using System.Web.Http;
using System.Web.Http.Description;

namespace HR.Rest.WebApi.Controllers.v1.Common
{
    [SsoLicenseAuthorize(SsoModule.Common)]
    [RoutePrefix("api/v1/foreign_language_levels")]
    public class ForeignLanguageLevelController : BaseApiController
    {
        private readonly IForeignLanguageLevelBusiness _business;

        public ForeignLanguageLevelController(IForeignLanguageLevelBusiness business)
        {
            _business = business;
        }

        /// <summary>
        /// The route parameter name "code" is passed to the query builder along with the request; a
        /// null-like result (NotAssigned) becomes 404.
        /// </summary>
        [Route("{code:int}", Name = "GetForeignLanguageLevelByCode")]
        [ResponseType(typeof(ForeignLanguageLevelDTO))]
        public IHttpActionResult Get(int code)
        {
            FilterDtoQuery query = FilterDtoQueryBuilder.Build(Request, "code");

            if (query.HasError())
            {
                return Content(HttpStatusCode.BadRequest, query.ValidationErrors);
            }

            var data = _business.GetById(code, query.GetExpandableFilter());
            // When the query asks for specific fields, InjectFrom projects the DTO onto just those
            // fields; otherwise the whole DTO is returned.
            return data.NotAssigned() ? NotFound() : Ok(query.HasFields() ? data.InjectFrom(data, query.Filter.Fields) : data);
        }

        [ResponseType(typeof(PagedResult<ForeignLanguageLevelDTO>))]
        [Route("")]
        public IHttpActionResult Get()
        {
            FilterDtoQuery query = FilterDtoQueryBuilder.Build(Request);

            if (query.HasError())
            {
                return Content(HttpStatusCode.BadRequest, query.ValidationErrors);
            }

            // Paging, sorting and filtering all come from query.Filter; GetPagedResult wraps the
            // business result together with the query into the PagedResult shape.
            var result = _business.GetPageOf(query.Filter);

            return Ok(FilterDtoQueryBuilder.GetPagedResult<ForeignLanguageLevelDTO>(query, result));
        }

        [Route("")]
        public IHttpActionResult Post(ForeignLanguageLevelDTO foreignLanguageLevel)
        {
            // Any Code sent in the body is ignored for the response: it is overwritten with the id
            // the business layer returns, and the Location header is built from that id.
            var code = _business.CreateAndGetId(foreignLanguageLevel);
            foreignLanguageLevel.Code = code;
            return Created(Url.GetLink<ForeignLanguageLevelController>(a => a.Get(code)), foreignLanguageLevel);
        }

        [Route("{code:int}")]
        public IHttpActionResult Put(int code, [FromBody] ForeignLanguageLevelDTO foreignLanguageLevel)
        {
            // A body Code of 0 counts as "not given", so PUT /5 with Code 0 or Code 5 passes, but
            // Code 7 returns 400.
            if (foreignLanguageLevel.Code != 0 && !code.Equals(foreignLanguageLevel.Code))
            {
                return BadRequest();
            }

            // Forcing the route code onto the DTO only when the row exists makes
            // CreateOrUpdateAndGetId update that row; otherwise the DTO keeps Code 0 or the
            // matching route code, and the new id comes back from the business layer.
            var alreadyExists = _business.IsExists(code);
            if (alreadyExists)
                foreignLanguageLevel.Code = code;

            var newCode = _business.CreateOrUpdateAndGetId(foreignLanguageLevel);

            foreignLanguageLevel.Code = newCode;

            // An update answers 200 with no body; a create answers 201 with a Location built from
            // newCode, which may differ from the route code.
            return alreadyExists ? Ok() : Created(Url.GetLink<ForeignLanguageLevelController>(a => a.Get(newCode)), foreignLanguageLevel);
        }

        [Route("{code:int}")]
        public IHttpActionResult Patch(int code, [FromBody] ForeignLanguageLevelDTO foreignLanguageLevel)
        {
            if (foreignLanguageLevel.Code != 0 && !code.Equals(foreignLanguageLevel.Code))
            {
                return BadRequest();
            }

            // Unlike PUT, PATCH never creates: a missing code gives 404 before PartialUpdate runs.
            if (_business.IsExists(code) == false)
            {
                return NotFound();
            }

            _business.PartialUpdate(code, foreignLanguageLevel);
            return Ok();
        }

        [Route("{code:int}")]
        public IHttpActionResult Delete(int code)
        {
            // The existence check lets a missing code answer 404 instead of reaching DeleteById; a
            // successful delete returns 204 with no body.
            if (_business.IsExists(code) == false)
            {
                return NotFound();
            }

            _business.DeleteById(code);
            return StatusCode(HttpStatusCode.NoContent);
        }
    }
}
