/*
 * Exposes Code2 records over HTTP under api/v1/codes2, with read, paged list, create, replace,
 * partial update and delete, each delegating to the injected business object. Reads parse query
 * options from the request first and answer 400 with the validation errors when parsing fails.
 * Writes compare the route code with the body code and check existence before acting, so the
 * status reflects the state before the change.
 */
using HR.Rest.Core.Attributes;
using HR.Rest.Core.Base;
using HR.Rest.Core.Helpers;
using HR.Rest.Core.Security;
using Dorlevel.Framework.Utils.Extensions;
using Dorlevel.HR.Business.Interfaces.Employee;
using Dorlevel.HR.DTO.Employee;
using Ploeh.Hyprlinkr;
using System.Net;
using System.Web.Http;
using System.Web.Http.Description;
using Dorlevel.HR.Lib;

namespace HR.Rest.WebApi.Controllers.v1.Common
{
    /// <summary>
    /// İşlem kodları (Code2) API'si. 
    /// </summary>
    [SsoLicenseAuthorize(SsoModule.PersonelTemelModulu)]    
    [RoutePrefix("api/v1/codes2")]
    public class Code2Controller : BaseApiController
    {
        /// <summary>
        /// Injected business object that does all storage work; the controller only maps its
        /// results to HTTP statuses.
        /// </summary>
        private readonly IEmployeeCode2Business _business;
        public Code2Controller(IEmployeeCode2Business business)
        {
            _business = business;
        }

        // GET api/v1/codes2/{id}
        [Route("{code}", Name = "GetCode2ByCode")]
        [ResponseType(typeof(EmployeeCode2DTO))]
        public IHttpActionResult Get(string code)
        {
            // The route value name "code" is passed to the builder along with the request; any
            // query error short-circuits to 400 before storage is touched.
            var filterDtoQuery = FilterDtoQueryBuilder.Build(Request, "code");
            if (filterDtoQuery.HasError())
                     return Content(HttpStatusCode.BadRequest, filterDtoQuery.ValidationErrors);

            var dao = _business.GetById(code, filterDtoQuery.GetExpandableFilter());
            // When fields were requested, only those fields are copied into a fresh DTO; otherwise
            // the full record is returned.
            return  (dao.NotAssigned()) ? NotFound() : Ok(filterDtoQuery.HasFields() ? dao.InjectFrom<EmployeeCode2DTO>(dao, filterDtoQuery.Filter.Fields) : dao);
        }

        // GET api/v1/codes2
        [ResponseType(typeof(HR.Rest.Core.Models.Common.PagedResult<EmployeeCode2DTO>))]
        [Route("")]
        public IHttpActionResult Get()
        {
            var filterDtoQuery = FilterDtoQueryBuilder.Build(Request);

            if (filterDtoQuery.HasError())
                return Content(HttpStatusCode.BadRequest, filterDtoQuery.ValidationErrors);

            // The whole parsed filter goes to the business layer, and the builder wraps the
            // returned page together with the query into the paged result.
            var dao = _business.GetPageOf(filterDtoQuery.Filter);
            var result = FilterDtoQueryBuilder.GetPagedResult(filterDtoQuery, dao);
            return Ok(result);
        }

        // POST api/v1/codes2
        [Route("")]
        public IHttpActionResult Post(EmployeeCode2DTO code2)
        {           
            var code = _business.CreateAndGetId(code2);
            // The Location link is built from the Get(code) expression using the id returned by
            // the business layer, while the body echoes the posted DTO.
            return Created(Url.GetLink<Code2Controller>(a => a.Get(code)), code2);
        }

        // PUT api/v1/codes2/{id}
        [Route("{code}")]
        public IHttpActionResult Put(string code, [FromBody] EmployeeCode2DTO code2)
        {
            // An empty body code is allowed and filled from the route below; a different non-empty
            // one gives 400, e.g. route "A1" with body "B2".
            if (!string.IsNullOrEmpty(code2.Code) && code != code2.Code)
                return BadRequest();            
            // Existence is read before the write; checking afterwards would always find the record
            // and never answer 201.
            var exist = _business.IsExists(code);
            code2.Code = code;

            _business.CreateOrUpdate(code2);
            return (exist) ? Ok() : Created(Url.GetLink<Code2Controller>(a => a.Get(code)), code2);

        }

        // PATCH api/v1/codes2/{id}
        [Route("{code}")]
        public IHttpActionResult Patch(string code, [FromBody] EmployeeCode2DTO code2)
        {
            if (!string.IsNullOrEmpty(code2.Code) && code != code2.Code)
                return BadRequest();
            // Unlike Put, a missing record gives 404 instead of being created.
            if (!_business.IsExists(code))
                return NotFound();
            _business.PartialUpdate(code, code2);
            return Ok();
        }

        // DELETE api/v1/codes2/{id}
        [Route("{code}")]
        public IHttpActionResult Delete(string code)
        {
            if (!_business.IsExists(code))
                return NotFound();
            // Existence is checked first so a missing code answers 404; success answers 204 with
            // no body.
            _business.DeleteById(code);            
            return StatusCode(HttpStatusCode.NoContent);
        }
        
    }
}
