/*
 * Serves CRUD endpoints under api/v1/codes7 for employee seventh-code records keyed by a string
 * code, delegating all data work to the injected IEmployeeCode7Business. The two Get actions
 * reject an invalid FilterDtoQuery with 400 before any lookup. Put, Patch and Delete use IsExists
 * to decide between creating, updating, 404 and the matching success status.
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
    /// Çalışan 7. kod işlemleri
    /// </summary>
    [SsoLicenseAuthorize(SsoModule.AyarlarRolGenelTanimlarDiger)]
    [RoutePrefix("api/v1/codes7")]
    public class Code7Controller : BaseApiController
    {
        /// <summary>
        /// The constructor assigns this once, and every action uses it for lookups and writes.
        /// </summary>
        private readonly IEmployeeCode7Business _business;
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="business"></param>
        public Code7Controller(IEmployeeCode7Business business)
        {
            _business = business;
        }
        /// <summary>
        /// bir adet çalışan 7. kod DTO'su dönderir
        /// </summary>
        /// <param name="code">Benzersiz kayıt numars</param>
        /// <returns></returns>
        [Route("{code}", Name = "GetCode7ByCode")]
        [ResponseType(typeof(EmployeeCode7DTO))]
        public IHttpActionResult Get(string code)
        {
            FilterDtoQuery filterDtoQuery = FilterDtoQueryBuilder.Build(Request, "code");

            if (filterDtoQuery.HasError())
            {
                return Content(HttpStatusCode.BadRequest, filterDtoQuery.ValidationErrors);
            }

            var model = _business.GetById(code, filterDtoQuery.GetExpandableFilter());

            // NotAssigned on the model yields 404. When the query lists fields, the model passes
            // through InjectFrom with them before the 200; when it lists none, the model is sent
            // whole.
            return model.NotAssigned() ? NotFound() : Ok(filterDtoQuery.HasFields() ? model.InjectFrom(model, filterDtoQuery.Filter.Fields) : model);
        }
        /// <summary>
        /// Çalışan 7. kod sayfalama bilgisini dönderir
        /// </summary>
        /// <returns></returns>
        [Route("")]
        [ResponseType(typeof(Core.Models.Common.PagedResult<EmployeeCode7DTO>))]
        public IHttpActionResult Get()
        {
            var filterDtoQuery = FilterDtoQueryBuilder.Build(Request);
            if (filterDtoQuery.HasError())
            {
                return Content(HttpStatusCode.BadRequest, filterDtoQuery.ValidationErrors);
            }
            // GetPageOf receives the validated Filter. GetPagedResult then wraps the returned page
            // together with the query for the response.
            var pagedResult = _business.GetPageOf(filterDtoQuery.Filter);
            return Ok(FilterDtoQueryBuilder.GetPagedResult(filterDtoQuery, pagedResult));
        }
        /// <summary>
        /// 7. Kod ekler ve benzersiz numarayı dönderir
        /// </summary>
        /// <param name="code7"></param>
        /// <returns></returns>
        [Route("")]
        public IHttpActionResult Post(EmployeeCode7DTO code7)
        {
            var code = _business.CreateAndGetId(code7);
            // Hyprlinkr derives the Location header from the Get(code) expression, giving the
            // single-record URL for the code from CreateAndGetId. The posted DTO is echoed as the
            // body.
            return Created(Url.GetLink<Code7Controller>(a => a.Get(code)), code7);
        }
        /// <summary>
        /// Kayıt numarası aracılığı ile kayıt değiştirir
        /// </summary>
        /// <param name="code"></param>
        /// <param name="code7"></param>
        /// <returns></returns>
        [Route("{code}")]
        public IHttpActionResult Put(string code, [FromBody] EmployeeCode7DTO code7)
        {
            // Key check: a blank body code is allowed, but a different one is rejected with 400.
            // The comparison is ordinal and case-sensitive, so route "X1" with body "x1" fails.
            if (!string.IsNullOrEmpty(code7.Code) && !code.Equals(code7.Code)) return BadRequest();

            // This check has to run before CreateOrUpdateAndGetId. Afterwards the code would exist
            // in every case, and a new record would wrongly answer 200 instead of 201.
            var isExist = _business.IsExists(code);
            // The body code is replaced by the route code, so the stored key always matches the
            // URL.
            code7.Code = code;
            _business.CreateOrUpdateAndGetId(code7);

            return !isExist ? Created(Url.GetLink<Code7Controller>(a => a.Get(code)), code7) : Ok();
        }
        /// <summary>
        /// Kayıt numarası aracılığı ile bir kayda ait bazı alanları günceller
        /// </summary>
        /// <param name="code"></param>
        /// <param name="code7"></param>
        /// <returns></returns>
        [Route("{code}")]
        public IHttpActionResult Patch(string code, [FromBody] EmployeeCode7DTO code7)
        {
            if (!string.IsNullOrEmpty(code7.Code) && !code.Equals(code7.Code)) return BadRequest();
            // Unlike Put, Patch only changes existing records and returns 404 for an unknown code.
            if (!_business.IsExists(code)) return NotFound();

            _business.PartialUpdate(code, code7);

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
            // Unknown codes stop here with 404, so DeleteById runs only for codes that IsExists
            // confirmed. Success returns 204.
            if (!_business.IsExists(code)) return NotFound();

            _business.DeleteById(code);
            return StatusCode(HttpStatusCode.NoContent);
        }
    }
}
