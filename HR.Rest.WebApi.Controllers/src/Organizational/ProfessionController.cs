/*
 * Serves create, read, update and delete over HTTP for professions under api/v1/professions, keyed
 * by a string code and limited to callers that pass the SsoLicenseAuthorize check on the common
 * module. The actions validate input, delegate to the injected IProfessionBusiness, and map its
 * answers to status codes. Query options are parsed by FilterDtoQueryBuilder, and bad options
 * return 400 with the collected validation errors. Creation answers 201 with a Location link
 * generated from the single-item Get.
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
using Ploeh.Hyprlinkr;
using System.Net;
using System.Net.Http.Headers;
using System.Web.Http;
using System.Web.Http.Description;

namespace HR.Rest.WebApi.Controllers.v1.Organizational
{
    [RoutePrefix("api/v1/professions")]
    [SsoLicenseAuthorize(SsoModule.CommonModule)]
    public class ProfessionController : BaseApiController
    {
        private readonly IProfessionBusiness _business;

        public ProfessionController(IProfessionBusiness business)
        {
            _business = business;
        }

        [Route("{code}", Name = "GetProfessionByCode")]
        [ResponseType(typeof(ProfessionDTO))]
        public IHttpActionResult Get(string code)
        {
            var filter = FilterDtoQueryBuilder.Build(Request, "code");
            if (filter.HasError())
                return Content(HttpStatusCode.BadRequest, filter.ValidationErrors);

            var profession = _business.GetById(code, filter.GetExpandableFilter());
            // A record that is not assigned gives 404. When fields were requested, the result of
            // InjectFrom over those fields is returned instead of the full DTO.
            return !CommonExtension.NotAssigned(profession) ?
                Ok(filter.HasFields() ? (dynamic)profession.InjectFrom(profession, filter.Filter.Fields) : profession) :
                (IHttpActionResult)NotFound();
        }

        [Route("")]
        [ResponseType(typeof(PagedResult<ProfessionDTO>))]
        public IHttpActionResult Get()
        {
            var filter = FilterDtoQueryBuilder.Build(Request);
            if (filter.HasError())
                return Content(HttpStatusCode.BadRequest, filter.ValidationErrors);

            var professions = _business.GetPageOf(filter.Filter);
            // The page is paired with the parsed filter by GetPagedResult, which yields a
            // PagedResult body.
            return Ok(FilterDtoQueryBuilder.GetPagedResult(filter, professions));
        }

        [Route("")]
        public IHttpActionResult Post(ProfessionDTO profession)
        {
            var code = _business.CreateAndGetId(profession);
            return Created(Url.GetLink((ProfessionController a) => a.Get(code)), profession);
        }

        [Route("{code}")]
        public IHttpActionResult Put(string code, [FromBody]ProfessionDTO profession)
        {
            // The body code must be empty or match the route code exactly, using an ordinal,
            // case-sensitive comparison. For example, route "P1" with body "P2" returns 400 before
            // any storage call.
            if (!string.IsNullOrEmpty(profession.Code) && !code.Equals(profession.Code))
                return BadRequest();

            // This check must come before CreateOrUpdateAndGetId. Checked after it, the result
            // would always be true, and the 201 branch for a new code could never be reached.
            var isExists = _business.IsExists(code);
            profession.Code = code;
            _business.CreateOrUpdateAndGetId(profession);
            return !isExists ?
                Created(Url.GetLink((ProfessionController a) => a.Get(code)), profession) : (IHttpActionResult)Ok();
        }

        [Route("{code}")]
        public IHttpActionResult Patch(string code, [FromBody]ProfessionDTO profession)
        {
            if (!string.IsNullOrEmpty(profession.Code) && !code.Equals(profession.Code))
                return BadRequest();

            if (!_business.IsExists(code))
                return NotFound();

            _business.PartialUpdate(code, profession);
            return Ok();
        }

        [Route("{code}")]
        public IHttpActionResult Delete(string code)
        {
            // Delete answers 204 with no body, and an unknown code is reported as 404 rather than
            // treated as already deleted.
            if (!_business.IsExists(code))
                return NotFound();

            _business.DeleteById(code);
            return StatusCode(HttpStatusCode.NoContent);
        }
    }
}
