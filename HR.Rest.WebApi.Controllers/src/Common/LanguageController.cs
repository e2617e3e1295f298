/*
 * Serves languages as a REST resource under api/v1/languages, offering read, paged list, create,
 * replace, partial update and delete by integer code, plus two lookup lists. Every action hands
 * the work to the injected ILanguageBusiness and turns its result into an HTTP response. GET
 * requests parse query-string options into a FilterDtoQuery and return 400 with its validation
 * errors when parsing fails. PUT and PATCH require the body code to be 0 or equal to the route
 * code. PUT can either update or create depending on IsExists, while PATCH and DELETE answer 404
 * for unknown codes.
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
using Dorlevel.HR.DTO.General;
using Dorlevel.HR.DTO.School;
using Dorlevel.HR.Lib;
using ObreVio.Objects.Domain.Common;
using Ploeh.Hyprlinkr;
using System.Collections.Generic;
using System.Net;
using System.Web.Http;
using System.Web.Http.Description;

namespace HR.Rest.WebApi.Controllers.v1.Common
{
    [SsoLicenseAuthorize(SsoModule.Common)]
    [RoutePrefix("api/v1/languages")]
    public class LanguageController : BaseApiController
    {
        private readonly ILanguageBusiness _business;

        public LanguageController(ILanguageBusiness business)
        {
            _business = business;
        }

        [Route("{code:int}", Name = "GetLanguageByCode")]
        [ResponseType(typeof(LanguageDTO))]
        public IHttpActionResult Get(int code)
        {
            // The request and the route parameter name "code" go to the builder; when validation
            // fails, the errors are returned as the 400 body.
            FilterDtoQuery query = FilterDtoQueryBuilder.Build(Request, "code");

            if (query.HasError())
            {
                return Content(HttpStatusCode.BadRequest, query.ValidationErrors);
            }

            var data = _business.GetById(code, query.GetExpandableFilter());
            // NotAssigned data becomes 404; requested fields are projected onto the DTO through
            // InjectFrom before it is sent.
            return data.NotAssigned() ? NotFound() : Ok(query.HasFields() ? data.InjectFrom(data, query.Filter.Fields) : data);
        }

        [ResponseType(typeof(PagedResult<LanguageDTO>))]
        [Route("")]
        public IHttpActionResult Get()
        {
            FilterDtoQuery query = FilterDtoQueryBuilder.Build(Request);

            if (query.HasError())
            {
                return Content(HttpStatusCode.BadRequest, query.ValidationErrors);
            }

            // The parsed filter carries the paging and filtering options; GetPagedResult combines
            // it with the business result into a PagedResult.
            var result = _business.GetPageOf(query.Filter);

            return Ok(FilterDtoQueryBuilder.GetPagedResult<LanguageDTO>(query, result));
        }

        [Route("")]
        public IHttpActionResult Post(LanguageDTO language)
        {
            // The returned id replaces any Code in the body, so the 201 response and its Location
            // link both use the stored id.
            var code = _business.CreateAndGetId(language);
            language.Code = code;
            return Created(Url.GetLink<LanguageController>(a => a.Get(code)), language);
        }

        [Route("{code:int}")]
        public IHttpActionResult Put(int code, [FromBody] LanguageDTO language)
        {
            // Treating 0 as an absent body code lets clients omit it; only a nonzero code that
            // disagrees with the route code is rejected with 400.
            if (language.Code != 0 && !code.Equals(language.Code))
            {
                return BadRequest();
            }

            // When the code exists, it is copied onto the DTO so CreateOrUpdateAndGetId targets
            // that row. When it does not, the code the business layer assigns is used instead.
            var alreadyExists = _business.IsExists(code);
            if (alreadyExists)
                language.Code = code;

            var newCode = _business.CreateOrUpdateAndGetId(language);

            language.Code = newCode;

            // For example, PUT /3 on an existing language yields 200 with no body; on a missing
            // one, 201 with a link to the returned code.
            return alreadyExists ? Ok() : Created(Url.GetLink<LanguageController>(a => a.Get(newCode)), language);
        }

        [Route("{code:int}")]
        public IHttpActionResult Patch(int code, [FromBody] LanguageDTO language)
        {
            if (language.Code != 0 && !code.Equals(language.Code))
            {
                return BadRequest();
            }

            // PATCH only modifies existing rows, so an unknown code stops here with 404.
            if (_business.IsExists(code) == false)
            {
                return NotFound();
            }

            _business.PartialUpdate(code, language);
            return Ok();
        }

        [Route("{code:int}")]
        public IHttpActionResult Delete(int code)
        {
            // Unknown codes give 404; otherwise the row is removed and 204 is returned.
            if (_business.IsExists(code) == false)
            {
                return NotFound();
            }

            _business.DeleteById(code);
            return StatusCode(HttpStatusCode.NoContent);
        }

        [ResponseType(typeof(List<SelectListItemDto>))]
        [Route("condition_list")]
        [HttpGet]
        public IHttpActionResult GetLanguageConditionList()
        {
            // Returns the business layer's condition list as-is under condition_list, without
            // query parsing, paging or field selection.
            var result = _business.GetLanguageConditionList();
            return Ok(result);
        }

        [ResponseType(typeof(List<SelectListItemDto>))]
        [Route("subcondition_list")]
        [HttpGet]
        public IHttpActionResult GetLanguageSubconditionList()
        {
            // Mirrors condition_list: the subcondition list is fetched and returned directly, with
            // no query-string handling.
            var result = _business.GetLanguageSubconditionList();
            return Ok(result);
        }
    }
}
