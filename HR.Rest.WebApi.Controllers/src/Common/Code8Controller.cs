/*
 * Serves a REST resource at api/v1/codes8 for employee Code8 records keyed by a string code. It
 * offers a single-record read, a paged list, create, replace, partial update and delete. Every
 * action delegates to the injected business object. The two reads first parse the query string
 * into a FilterDtoQuery and answer 400 with its validation errors when that parse fails. Put,
 * Patch and Delete call IsExists first, then pick 200, 201 or 404 from the answer.
 */
using Dorlevel.HR.DTO.Employee;
using System.Net;
using System.Web.Http;
using System.Web.Http.Description;
using Dorlevel.HR.Business.Interfaces.Employee;
using Dorlevel.HR.Lib;
using Dorlevel.Framework.Utils.Extensions;
using Ploeh.Hyprlinkr;
using HR.Rest.Core.Attributes;
using HR.Rest.Core.Security;
using HR.Rest.Core.Helpers;
using HR.Rest.Core.Exceptions;
using HR.Rest.Core.Base;
using HR.Rest.Core.Models.Common;

namespace HR.Rest.WebApi.Controllers.v1.Common
{
    [RoutePrefix("api/v1/codes8")]
    [SsoLicenseAuthorize(SsoModule.Common)]
    public class Code8Controller : BaseApiController
    {
        private readonly IEmployeeCode8Business _business;

        public Code8Controller(IEmployeeCode8Business business)
        {
            _business = business;
        }

        [Route("{code}", Name = "GetCode8ByCode")]
        [ResponseType(typeof(EmployeeCode8DTO))]
        public IHttpActionResult Get(string code)
        {
            // "code" is named as the key parameter for the filter builder. The expandable part of
            // the filter is passed on to the business lookup.
            FilterDtoQuery fdq = FilterDtoQueryBuilder.Build(Request, "code");

            if (fdq.HasError())
                return Content(HttpStatusCode.BadRequest, fdq.ValidationErrors);            
            
            var dto = _business.GetById(code, fdq.GetExpandableFilter());            

            // When the query selects fields, InjectFrom copies only those fields into the DTO that
            // is returned. Otherwise the whole DTO is sent.
            return dto.NotAssigned() ? NotFound() : Ok(fdq.HasFields() ? dto.InjectFrom<EmployeeCode8DTO>(dto, fdq.Filter.Fields) : dto);
        }

        [ResponseType(typeof(PagedResult<EmployeeCode8DTO>))]
        [Route("")]
        public IHttpActionResult Get()
        {
            FilterDtoQuery fdq = FilterDtoQueryBuilder.Build(Request);

            if (fdq.HasError())
                return Content(HttpStatusCode.BadRequest, fdq.ValidationErrors);

            // The whole parsed filter goes to GetPageOf, and GetPagedResult wraps the returned
            // page in the PagedResult shape declared above.
            var pagedData = _business.GetPageOf(fdq.Filter);
            
            return Ok(fdq.GetPagedResult(pagedData));
        }

        [Route("")]
        public IHttpActionResult Post([FromBody]EmployeeCode8DTO code8)
        {
            var code = _business.CreateAndGetId(code8);

            // The Location link targets the single-record GET for the code that CreateAndGetId
            // returns. The body is the posted DTO.
            return Created(Url.GetLink<Code8Controller>(a => a.Get(code)), code8);
        }

        [Route("{code}")]
        public IHttpActionResult Put(string code, [FromBody]EmployeeCode8DTO code8)
        {

            // A non-empty body code that differs from the route is rejected with 400. An empty one
            // passes and is then replaced with the route code.
            if (!string.IsNullOrEmpty(code8.Code) && !code.Equals(code8.Code))
                return BadRequest();

            // Existence is read before the upsert, so the reply can tell replace (200) from create
            // (201 with Location).
            var isExists = _business.IsExists(code);
            code8.Code = code;
            
            _business.CreateOrUpdateAndGetId(code8);

            return isExists ? Ok() : Created(Url.GetLink<Code8Controller>(a => a.Get(code)), code8);
        }

        [Route("{code}")]
        public IHttpActionResult Patch(string code, [FromBody]EmployeeCode8DTO code8)
        {
            if (!string.IsNullOrEmpty(code8.Code) && !code.Equals(code8.Code))
                return BadRequest();

            // Unlike Put, Patch never creates a record: an unknown code gives 404 before
            // PartialUpdate runs.
            if (!_business.IsExists(code))
                return NotFound();

            _business.PartialUpdate(code, code8);

            return Ok();
        }

        [Route("{code}")]
        public IHttpActionResult Delete(string code)
        {
            // An unknown code gives 404. Otherwise the record is deleted and 204 is returned with
            // no body.
            if (!_business.IsExists(code))
                return NotFound();

            _business.DeleteById(code);

            return StatusCode(HttpStatusCode.NoContent);
        }
    }
}
