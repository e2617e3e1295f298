/*
 * Exposes employee code groups as a REST resource under api/v1/code_groups, with every action
 * delegating to the injected IEmployeeCodeGroupBusiness. Reads parse query options with
 * FilterDtoQueryBuilder and stop with 400 and its validation errors. Writes check the route code
 * against the body code and call IsExists before changing anything, so the reply can be 200, 201,
 * 204 or 404.
 */
using HR.Rest.Core.Attributes;
using HR.Rest.Core.Base;
using HR.Rest.Core.Exceptions;
using HR.Rest.Core.Helpers;
using HR.Rest.Core.Models.Common;
using HR.Rest.Core.Security;
using HR.Rest.WebApi.Extensions;
using Dorlevel.HR.Business.Interfaces.Employee;
using Dorlevel.HR.DTO.Employee;
using Dorlevel.HR.Lib;
using ObreVio.Objects.Domain.Common;
using Ploeh.Hyprlinkr;
using System.Net;
using System.Web.Http;
using System.Web.Http.Description;
using Dorlevel.Framework.Utils.Extensions;

namespace HR.Rest.WebApi.Controllers.v1.Common
{
    [SsoLicenseAuthorize(SsoModule.Employee)]
    [RoutePrefix("api/v1/code_groups")]
    public class CodeGroupController : BaseApiController
    {
        private readonly IEmployeeCodeGroupBusiness _business;
        public CodeGroupController(IEmployeeCodeGroupBusiness business)
        {
            _business = business;
        }

        [Route("{code}", Name = "GetCodeGroupByCode")]
        [ResponseType(typeof(EmployeeCodeGroupDTO))]
        public IHttpActionResult Get(string code)
        {
            var filter = FilterDtoQueryBuilder.Build(Request, "code");
            if (filter.HasError())
                return Content(HttpStatusCode.BadRequest, filter.ValidationErrors);

            var result = _business.GetById(code, filter.GetExpandableFilter());
            // If fields were requested, the reply is the object Injector builds from the DTO for
            // just those fields. Otherwise the whole DTO is returned.
            return result.NotAssigned() ? NotFound() : 
                Ok(filter.HasFields() ? Injector.InjectFrom(result, result, filter.Filter.Fields) : result );
        }
        
        [Route("")]
        [ResponseType(typeof(PagedResult<EmployeeCodeGroupDTO>))]
        public IHttpActionResult Get()
        {
            var filter = FilterDtoQueryBuilder.Build(Request);
            if (filter.HasError())
                return Content(HttpStatusCode.BadRequest, filter.ValidationErrors);

            var result = _business.GetPageOf(filter.Filter);
            // GetPagedResult combines the parsed filter with the page from the business layer into
            // the advertised PagedResult.
            return Ok(FilterDtoQueryBuilder.GetPagedResult(filter, result));
        }

        [Route("")]
        public IHttpActionResult Post(EmployeeCodeGroupDTO codeGroup)
        {
            var code = _business.CreateAndGetId(codeGroup);
            // Hyprlinkr builds the Location URL from the single-item Get action, called with the
            // code the business layer returned.
            return Created(Url.GetLink<CodeGroupController>(a => a.Get(code)), codeGroup);
        }

        [Route("{code}")]
        public IHttpActionResult Put(string code, [FromBody] EmployeeCodeGroupDTO codeGroup)
        {
            // A body code is optional, but if present it must equal the route code. The route
            // value is then written into the DTO, so an omitted code still targets this resource.
            if (!codeGroup.Code.NotAssigned() && code != codeGroup.Code)
                return BadRequest();

            // Existence is checked before the write because afterwards it would always be true. It
            // alone decides between 200 for an update and 201 with a Location link for a new item.
            var exist = _business.IsExists(code);      

            codeGroup.Code = code;
            _business.CreateOrUpdateAndGetId(codeGroup);

            return exist ? (IHttpActionResult)Ok() : Created(Url.GetLink<CodeGroupController>(a => a.Get(code)), codeGroup);
        }

        [Route("{code}")]
        public IHttpActionResult Patch(string code, [FromBody] EmployeeCodeGroupDTO codeGroup)
        {
            // Patch accepts a null or empty body code. Any other value must match the route.
            if (!string.IsNullOrEmpty(codeGroup.Code) && code != codeGroup.Code)
                return BadRequest();

            if (!_business.IsExists(code))
                return NotFound();

            _business.PartialUpdate(code, codeGroup);
            return Ok();
        }

        [Route("{code}")]
        public IHttpActionResult Delete(string code)
        {
            if (!_business.IsExists(code))
                return NotFound();

            _business.DeleteById(code);
            return StatusCode(HttpStatusCode.NoContent);
        }

    }
}
