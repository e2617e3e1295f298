/*
 * Serves employee code-5 records at api/v1/codes5 by forwarding each HTTP verb to
 * IEmployeeCode5Business. Query-string options are parsed by FilterDtoQueryBuilder before any
 * read, and a parse error is answered with 400 and the error list. The route code identifies the
 * record for every write; Put creates when the code is new, while Patch and Delete require an
 * existing record.
 */
using HR.Rest.Core.Attributes;
using HR.Rest.Core.Base;
using HR.Rest.Core.Exceptions;
using HR.Rest.Core.Helpers;
using HR.Rest.Core.Security;
using Dorlevel.Framework.Utils.Extensions;
using Dorlevel.HR.Business.Interfaces.Employee;
using Dorlevel.HR.DTO.Employee;
using Dorlevel.HR.Lib;
using Ploeh.Hyprlinkr;
using System.Linq.Expressions;
using System.Net;
using System.Web.Http;
using System.Web.Http.Description;

namespace HR.Rest.WebApi.Controllers.v1.Common
{
    /// <summary>
    /// Every action here shares the license check for the Companies module.
    /// </summary>
    [SsoLicenseAuthorize(SsoModule.Companies)]
    [RoutePrefix("api/v1/codes5")]
    public class Code5Controller : BaseApiController
    {
        private readonly IEmployeeCode5Business _business;

        public Code5Controller(IEmployeeCode5Business business)
        {
            _business = business;
        }

        [Route("{code}", Name = "GetCode5ByCode")]
        [ResponseType(typeof(EmployeeCode5DTO))]
        public IHttpActionResult Get(string code)
        {
            var filter = FilterDtoQueryBuilder.Build(Request, "code");
            if (filter.HasError()) return Content(HttpStatusCode.BadRequest, filter.ValidationErrors);

            EmployeeCode5DTO line = _business.GetById(code, filter.GetExpandableFilter());

            // A not-assigned record maps to 404; a fields list in the query is handed to
            // InjectFrom to shape the reply.
            return (line.NotAssigned()) ? NotFound()
                                        : Ok(filter.HasFields() ? line.InjectFrom(line, filter.Filter.Fields) : line);
        }

        [ResponseType(typeof(Core.Models.Common.PagedResult<EmployeeCode5DTO>))]
        [Route("")]
        public IHttpActionResult Get()
        {
            var filter = FilterDtoQueryBuilder.Build(Request);
            if (filter.HasError()) return Content(HttpStatusCode.BadRequest, filter.ValidationErrors);

            var page = _business.GetPageOf(filter.Filter);

            // Paging details come from the parsed filter, items from the business page.
            return Ok(FilterDtoQueryBuilder.GetPagedResult(filter, page));
        }

        [Route("")]
        public IHttpActionResult Post(EmployeeCode5DTO code5)
        {
            var code = _business.CreateAndGetId(code5);

            // The 201 reply links to the single-record Get for the code that CreateAndGetId
            // returned.
            return Created(Url.GetLink<Code5Controller>(a => a.Get(code)), code5);
        }

        [Route("{code}")]
        public IHttpActionResult Put(string code, [FromBody] EmployeeCode5DTO code5)
        {
            // Only a conflicting body code is rejected; the comparison is ordinal, so codes
            // differing only in letter case count as different.
            if (!string.IsNullOrEmpty(code5.Code) && !code.Equals(code5.Code)) return BadRequest();

            // Checked before writing, because after CreateOrUpdateAndGetId the code always exists
            // and the 201 or 200 choice would be lost.
            var isCreated = _business.IsExists(code);
            // The body is forced to carry the route code before it is saved.
            code5.Code = code;
            _business.CreateOrUpdateAndGetId(code5);

            return (!isCreated) ? Created(Url.GetLink<Code5Controller>(a => a.Get(code)), code5) : Ok();
        }

        [Route("{code}")]
        public IHttpActionResult Patch(string code, [FromBody] EmployeeCode5DTO code5)
        {
            if (!string.IsNullOrEmpty(code5.Code) && !code.Equals(code5.Code)) return BadRequest();
            // Patch updates only; a missing code is 404 rather than a creation.
            if (!_business.IsExists(code)) return NotFound();

            _business.PartialUpdate(code, code5);
            return Ok();
        }

        [Route("{code}")]
        public IHttpActionResult Delete(string code)
        {
            if (!_business.IsExists(code)) return NotFound();

            _business.DeleteById(code);
            // Deletion of an existing code ends with 204 No Content.
            return StatusCode(HttpStatusCode.NoContent);
        }
    }
}
