/*
 * Serves Code3 records at api/v1/codes3 through single get, paged list, post, put, patch and
 * delete actions that forward to the injected business object. Query parsing errors return 400
 * before any lookup. Put creates or replaces under the route code and answers 201 or 200 depending
 * on whether the record existed beforehand, while patch and delete require an existing record and
 * answer 404 otherwise.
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
    /// İşlem kodları (Code3) API'si. 
    /// </summary>
    [SsoLicenseAuthorize(SsoModule.PersonelTemelModulu)]
    [RoutePrefix("api/v1/codes3")]
    public class Code3Controller : BaseApiController
    {
        /// <summary>
        /// Business object supplied by the constructor; every action's data access goes through it.
        /// </summary>
        private readonly IEmployeeCode3Business _business;
        public Code3Controller(IEmployeeCode3Business business)
        {
            _business = business;
        }

        // GET api/v1/codes3/{id}
        [Route("{code}", Name = "GetCode3ByCode")]
        [ResponseType(typeof(EmployeeCode3DTO))]
        public IHttpActionResult Get(string code)
        {
            // The request is parsed with "code" named as the route value; a parse error returns
            // the validation errors as 400.
            var filterDtoQuery = FilterDtoQueryBuilder.Build(Request, "code");
            if (filterDtoQuery.HasError())
                return Content(HttpStatusCode.BadRequest, filterDtoQuery.ValidationErrors);

            var dao = _business.GetById(code, filterDtoQuery.GetExpandableFilter());
            // A lookup result reported as NotAssigned becomes 404; with requested fields the
            // response holds only those, otherwise the whole DTO.
            return dao.NotAssigned() ? NotFound() : Ok(filterDtoQuery.HasFields() ? dao.InjectFrom<EmployeeCode3DTO>(dao, filterDtoQuery.Filter.Fields) : dao);
        }

        // GET api/v1/codes3
        [ResponseType(typeof(HR.Rest.Core.Models.Common.PagedResult<EmployeeCode3DTO>))]
        [Route("")]
        public IHttpActionResult Get()
        {
            var filterDtoQuery = FilterDtoQueryBuilder.Build(Request);

            if (filterDtoQuery.HasError())
                return Content(HttpStatusCode.BadRequest, filterDtoQuery.ValidationErrors);

            // Paging and filtering come from the parsed filter; the builder then combines query
            // and page into the returned result.
            var dao = _business.GetPageOf(filterDtoQuery.Filter);
            var result = FilterDtoQueryBuilder.GetPagedResult(filterDtoQuery, dao);
            return Ok(result);
        }

        // POST api/v1/codes3
        [Route("")]
        public IHttpActionResult Post(EmployeeCode3DTO code3)
        {                        
            var code = _business.CreateAndGetId(code3);
            // Answers 201 with a link to the single-item route for the new code and echoes the
            // submitted DTO.
            return Created(Url.GetLink<Code3Controller>(a => a.Get(code)), code3);
        }

        // PUT api/v1/codes3/{id}
        [Route("{code}")]
        public IHttpActionResult Put(string code, [FromBody] EmployeeCode3DTO code3)
        {
            // A body code may be empty, but if present it must equal the route code, else 400.
            if (!string.IsNullOrEmpty(code3.Code) && code != code3.Code)
                return BadRequest();
           
            var exist = _business.IsExists(code);
            // The route code overwrites the body code so the stored key always comes from the URL.
            code3.Code = code;
            _business.CreateOrUpdate(code3);
            // The existence flag taken before CreateOrUpdate decides between 200 for a replaced
            // record and 201 for a new one.
            return (exist) ? Ok() : Created(Url.GetLink<Code3Controller>(a => a.Get(code)), code3);
            
        }

        // PATCH api/v1/codes3/{id}
        [Route("{code}")]
        public IHttpActionResult Patch(string code, [FromBody] EmployeeCode3DTO code3)
        {
            if (!string.IsNullOrEmpty(code3.Code) && code != code3.Code)
                return BadRequest();
            if (!_business.IsExists(code))
                return NotFound();
            // The route code and the partial DTO go separately; the DTO's own code is not set
            // here.
            _business.PartialUpdate(code, code3);
            return Ok();
        }

        // DELETE api/v1/codes3/{id}
        [Route("{code}")]
        public IHttpActionResult Delete(string code)
        {
            if (!_business.IsExists(code))
                return NotFound();
            // Deletion runs only after the 404 check and answers 204 No Content.
            _business.DeleteById(code);
            return StatusCode(HttpStatusCode.NoContent);
        }

    }
}
