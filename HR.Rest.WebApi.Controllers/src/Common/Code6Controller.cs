/*
 * Serves CRUD endpoints under api/v1/codes6 for employee sixth-code records keyed by a string
 * code, passing each request to the injected IEmployeeCode6Business. The two Get actions turn a
 * FilterDtoQuery error into a 400 before calling the business layer. Write actions check the route
 * code against the body code and use IsExists to choose between 201, 200, 204 and 404.
 */
using System.Net;
using System.Web.Http;
using System.Web.Http.Description;
using HR.Rest.Core.Attributes;
using HR.Rest.Core.Base;
using HR.Rest.Core.Helpers;
using HR.Rest.Core.Security;
using HR.Rest.Validator.FilterDtoValidators.Factories;
using Dorlevel.Framework.Utils.Extensions;
using Dorlevel.HR.Business.Interfaces.Employee;
using Dorlevel.HR.DataAccess.Expandables;
using Dorlevel.HR.DTO.Employee;
using Dorlevel.HR.Lib;
using Ploeh.Hyprlinkr;

namespace HR.Rest.WebApi.Controllers.v1.Common
{
    /// <summary>
    /// Çalışan 6. kod işlemleri 
    /// </summary>
    [SsoLicenseAuthorize(SsoModule.AyarlarRolGenelTanimlarDiger)]
    [RoutePrefix("api/v1/codes6")]
    public class Code6Controller : BaseApiController
    {
        /// <summary>
        /// This is the only dependency. It is set once in the constructor and shared by every
        /// action.
        /// </summary>
        private readonly IEmployeeCode6Business _business;
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="business"></param>
        public Code6Controller(IEmployeeCode6Business business)
        {
            _business = business;
        }
        /// <summary>
        /// bir adet Çalışan 6. kod  DTO'su dönderir
        /// </summary>
        /// <param name="code">Benzersiz kayıt numars</param>
        /// <returns></returns>
        [Route("{code}", Name = "GetCode6ByCode")]
        [ResponseType(typeof(EmployeeCode6DTO))]
        public IHttpActionResult Get(string code)
        {
            FilterDtoQuery filterDtoQuery = FilterDtoQueryBuilder.Build(Request, "code");

            if (filterDtoQuery.HasError())
            {
                return Content(HttpStatusCode.BadRequest, filterDtoQuery.ValidationErrors);
            }

            var model = _business.GetById(code, filterDtoQuery.GetExpandableFilter());

            // A model for which NotAssigned is true becomes 404. Otherwise, if the query names
            // fields, the model goes through InjectFrom with those names before the 200; without
            // fields it is returned unchanged.
            return model.NotAssigned() ? NotFound() : Ok(filterDtoQuery.HasFields() ? model.InjectFrom(model, filterDtoQuery.Filter.Fields) : model);
        }
        /// <summary>
        /// Çalışan 6. kod sayfalama bilgisini dönderir
        /// </summary>
        /// <returns></returns>
        [Route("")]
        [ResponseType(typeof(Core.Models.Common.PagedResult<EmployeeCode6DTO>))]
        public IHttpActionResult Get()
        {
            var filterDtoQuery = FilterDtoQueryBuilder.Build(Request);
            if (filterDtoQuery.HasError())
            {
                return Content(HttpStatusCode.BadRequest, filterDtoQuery.ValidationErrors);
            }
            // The validated Filter drives GetPageOf, and GetPagedResult pairs that page with the
            // query to build the response body.
            var pagedResult = _business.GetPageOf(filterDtoQuery.Filter);
            return Ok(FilterDtoQueryBuilder.GetPagedResult(filterDtoQuery, pagedResult));
        }
        /// <summary>
        /// 6. Kod ekler ve benzersiz numarayı dönderir
        /// </summary>
        /// <param name="code6"></param>
        /// <returns></returns>
        [Route("")]
        public IHttpActionResult Post(EmployeeCode6DTO code6)
        {
            var code = _business.CreateAndGetId(code6);
            // Hyprlinkr builds the Location header from the Get(code) expression, so it points at
            // the single-record route for the code that CreateAndGetId returned. The body is the
            // posted DTO.
            return Created(Url.GetLink<Code6Controller>(a => a.Get(code)), code6);
        }
        /// <summary>
        /// Kayıt numarası aracılığı ile kayıt değiştirir
        /// </summary>
        /// <param name="code"></param>
        /// <param name="code6"></param>
        /// <returns></returns>
        [Route("{code}")]
        public IHttpActionResult Put(string code, [FromBody] EmployeeCode6DTO code6)
        {
            // A non-empty body code must match the route code exactly, and the match is
            // case-sensitive. Route "A" with body "a" gives 400, while an empty or null body code
            // passes.
            if (!string.IsNullOrEmpty(code6.Code) && !code.Equals(code6.Code)) return BadRequest();

            // Existence is read before the write. After CreateOrUpdateAndGetId the record would
            // always exist, and the choice between 201 and 200 could no longer be made.
            var isExist = _business.IsExists(code);
            // The route code always wins, so a body that left Code empty is still stored under the
            // URL's key.
            code6.Code = code;
            _business.CreateOrUpdateAndGetId(code6);

            return !isExist ? Created(Url.GetLink<Code6Controller>(a => a.Get(code)), code6) : Ok();
        }
        /// <summary>
        /// Kayıt numarası aracılığı ile bir kayda ait bazı alanları günceller
        /// </summary>
        /// <param name="code"></param>
        /// <param name="code6"></param>
        /// <returns></returns>
        [Route("{code}")]
        public IHttpActionResult Patch(string code, [FromBody] EmployeeCode6DTO code6)
        {
            if (!string.IsNullOrEmpty(code6.Code) && !code.Equals(code6.Code)) return BadRequest();
            // Patch uses the same key rule as Put, but it never creates a record: an unknown code
            // gives 404.
            if (!_business.IsExists(code)) return NotFound();

            _business.PartialUpdate(code, code6);

            return Ok();
        }
        /// <summary>
        /// Kayıt numarası aracılığı ile kayıt siler 
        /// </summary>
        /// <param name="code"></param>
        /// <returns></returns>
        [Route("{code}")]
        public IHttpActionResult Delete(string code)
        {
            // DeleteById is reached only for codes that IsExists reported, and success answers 204
            // with no body.
            if (!_business.IsExists(code)) return NotFound();

            _business.DeleteById(code);

            return StatusCode(HttpStatusCode.NoContent);
        }

    }
}
