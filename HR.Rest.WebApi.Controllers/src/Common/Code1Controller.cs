using System.Net;
using System.Web.Http;
using Dorlevel.HR.Business.Interfaces;
using Dorlevel.HR.DTO.Employee;
using HR.Rest.Core.Base;
using System.Web.Http.Description;
using HR.Rest.Core.Attributes;
using HR.Rest.Core.Helpers;
using HR.Rest.Core.Models.Common;
using HR.Rest.Core.Exceptions;
using Dorlevel.Framework.Utils.Extensions;
using Dorlevel.HR.Business.Interfaces.Employee;
using Dorlevel.HR.Lib;
using Ploeh.Hyprlinkr;
using HR.Rest.Core.Security;
using Swashbuckle.Swagger.Annotations;

namespace HR.Rest.WebApi.Controllers.v1.Common
{
    /// <summary>
    ///     A RESTful CRUD service around a <see cref="EmployeeCode1"/>
    /// </summary>
    [SsoLicenseAuthorize(SsoModule.EmployeeModule)]
    [RoutePrefix("api/v1/codes1")]
    public class Code1Controller : BaseApiController
    {
        /// <summary>
        /// Every endpoint delegates to this business object. Codes here are strings, not integers.
        /// </summary>
        private readonly IEmployeeCode1Business _business;

        public Code1Controller(IEmployeeCode1Business business)
        {
            _business = business;
        }

        /// <summary>
        ///     Returns the <see cref="Employee>" /> if exists  
        /// </summary>
        /// <param name="code">Id that uniquely identifies the <see cref="Employee" /> in the collection</param>
        [Route("{code}", Name = "GetCode1ByCode")]
        [SwaggerResponse(HttpStatusCode.OK, Type = typeof(EmployeeCode1DTO))]

        public IHttpActionResult Get(string code)
        {
            // The "code" key is excluded from the querystring filter because it comes from the
            // route segment.
            var dbQuery = FilterDtoQueryBuilder.Build(Request, new[] { "code" });
            if (dbQuery.HasError())
                return Content(HttpStatusCode.BadRequest, dbQuery.ValidationErrors);
            var result = _business.GetById(code, dbQuery.GetExpandableFilter());
            // When a fields list is given, only those fields are copied. An unassigned result
            // gives 404.
            return !result.NotAssigned() ? Ok(dbQuery.HasFields() ? Injector.InjectFrom<EmployeeCode1DTO>(result, result, dbQuery.Filter.Fields) : result) : (IHttpActionResult)NotFound();
        }

        /// <summary>
        ///     Returns every <see cref="EmployeeCode1DTO>" /> that matches the querystring
        /// </summary>
        [ResponseType(typeof(PagedResult<EmployeeCode1DTO>))]
        [Route("")]
        public IHttpActionResult Get()
        {
            var dbQuery = FilterDtoQueryBuilder.Build(Request, new string[0]);
            if (dbQuery.HasError())
                return Content(HttpStatusCode.BadRequest, dbQuery.ValidationErrors);
            var result = _business.GetPageOf(dbQuery.Filter);
            return Ok(FilterDtoQueryBuilder.GetPagedResult(dbQuery, result));
        }

        /// <summary>
        ///     Creates a new <see cref="EmployeeCode1DTO" /> instance.
        /// </summary>
        /// <param name="code1">The Code1 to add.</param>
        [Route("")]
        public IHttpActionResult Post(EmployeeCode1DTO code1)
        {
            // The returned code builds the Location link only; the body is echoed back without the
            // code being written into it.
            var code = _business.CreateAndGetId(code1);
            return Created(Url.GetLink<Code1Controller>(a => a.Get(code)), code1);
        }

        /// <summary>
        ///     Updates an existing <see cref="EmployeeCode1DTO" /> instance with the same id.
        /// </summary>
        /// <param name="code">Id that uniquely identifies the <see cref="EmployeeCode1DTO" /> in the collection</param>
        /// <param name="code1">The Code1 to update.</param>
        [Route("{code}")]
        public IHttpActionResult Put(string code, [FromBody] EmployeeCode1DTO code1)
        {
            // A null or empty body code counts as "not given". Otherwise it must match the route
            // code exactly, including case.
            if (!string.IsNullOrEmpty(code1.Code) && !code.Equals(code1.Code))
            {
                return BadRequest();
            }

            // Existence is checked before the upsert so the response can tell an update (200) from
            // a create (201).
            var exists = _business.IsExists(code);
            code1.Code = code;
            var newCode = _business.CreateOrUpdateAndGetId(code1);
            // The Location link is built from the route code, not from the value returned by the
            // upsert.
            return exists ? (IHttpActionResult)Ok() : Created(Url.GetLink<Code1Controller>(a => a.Get(code)), code1);
        }

        /// <summary>
        ///     Updates an existing <see cref="EmployeeCode1DTO" /> partially 
        /// </summary>
        /// <param name="code">Id that uniquely identifies the <see cref="EmployeeCode1DTO" /> in the collection</param>
        /// <param name="code1">The Code1 to update.</param>
        [Route("{code}")]
        public IHttpActionResult Patch(string code, [FromBody] EmployeeCode1DTO code1)
        {
            // This follows the same code-matching rule as Put.
            if (!string.IsNullOrEmpty(code1.Code) && !code.Equals(code1.Code))
            {
                return BadRequest();
            }

            // Patch only updates, so an unknown code gives 404.
            if (!_business.IsExists(code))
            {
                return NotFound();
            }

            _business.PartialUpdate(code, code1);
            return Ok();
        }

        /// <summary>
        ///     Deletes a <see cref="EmployeeCode1DTO" /> instance.
        /// </summary>
        /// <param name="code">Id that uniquely identifies the <see cref="EmployeeCode1" /> in the collection</param>
        [Route("{code}")]
        [SwaggerResponse(HttpStatusCode.NoContent)]
        public IHttpActionResult Delete(string code)
        {
            // A missing record gives 404. A successful delete gives 204 with no body.
            if (!_business.IsExists(code))
                return NotFound();
            _business.DeleteById(code);
            return StatusCode(HttpStatusCode.NoContent);
        }
    }
}
