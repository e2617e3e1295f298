/*
 * Serves section records over HTTP under api/v1/section (singular, unlike the departments route),
 * and every call needs the licence check set on the class. Each action works only through the
 * ISectionBusiness kept in _business. The two reads first have FilterDtoQueryBuilder parse and
 * validate the query string. Writes are keyed by the string code taken from the route. Results are
 * sent back as 200, 201, 204, 400 or 404.
 */
using System.Net;
using System.Web.Http;
using System.Web.Http.Description;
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
using ObreVio.Objects.Domain.Organization;
using Ploeh.Hyprlinkr;

namespace HR.Rest.WebApi.Controllers.v1.Organizational
{
    /// <summary>
    ///     Departman ile ilgili işlemlerin yapılıdığı Controller sınıfı.
    /// </summary>
    [SsoLicenseAuthorize(SsoModule.PayrollManagement)]
    [RoutePrefix("api/v1/departments")]
    public class DepartmentController : BaseApiController
    {
        /// <summary>
        /// The business service given to the constructor; every action reads or changes departments
        /// only through this one field.
        /// </summary>
        private readonly IDepartmentBusiness _business;

        /// <summary>
        ///     Dependency Injection için Cosntructor
        /// </summary>
        /// <param name="business"></param>
        public DepartmentController(IDepartmentBusiness business)
        {
            _business = business;
        }

        /// <summary>
        ///     Departman Bilgilerinin Getirilmesi.
        /// </summary>
        /// <param name = "code">Departman</param>
        /// <returns>Departman Detay Bilgisi</returns>
        [Route("{code}", Name = "GetDepartmentByCode")]
        [ResponseType(typeof(OrgDepartmentDTO))]
        public IHttpActionResult Get(string code)
        {
            // "code" is passed as the one name listed for this route. If the query is invalid, the
            // action ends with 400 and the validation errors as the body, before the business
            // layer is called.
            var dtoQuery = FilterDtoQueryBuilder.Build(Request, new[] { "code" });
            if (dtoQuery.HasError())
            {
                return Content(HttpStatusCode.BadRequest, dtoQuery.ValidationErrors);
            }

            // Only the expandable part of the filter goes to GetById. A result that NotAssigned
            // flags becomes 404. When the query names fields, InjectFrom is given those names so
            // the response is shaped from them; otherwise the whole department is returned.
            var department = _business.GetById(code, dtoQuery.GetExpandableFilter());
            return department.NotAssigned()
                ? (IHttpActionResult) NotFound()
                : Ok(dtoQuery.HasFields()
                    ? ((OrgDepartmentDTO)
                        department).InjectFrom(department, dtoQuery.Filter.Fields)
                    : department);
        }

        /// <summary>
        ///     Tüm Departmanları Getirme
        /// </summary>
        /// <returns>Departman Listesi</returns>
        [Route("")]
        [ResponseType(typeof (PagedResult<OrgDepartmentDTO>))]
        public IHttpActionResult Get()
        {
            var dtoQuery = FilterDtoQueryBuilder.Build(Request);
            if (dtoQuery.HasError())
            {
                return Content(HttpStatusCode.BadRequest, dtoQuery.ValidationErrors);
            }

            // Paging uses the whole parsed filter. GetPagedResult then wraps the returned page
            // together with the query to produce the PagedResult body.
            var departments = _business.GetPageOf(dtoQuery.Filter);
            return Ok(FilterDtoQueryBuilder.GetPagedResult(dtoQuery, departments));
        }

        /// <summary>
        ///     Yeni Departman Ekleme
        /// </summary>
        /// <param name="department">Kaydedilecek Departman</param>
        /// <returns></returns>
        [Route("")]
        public IHttpActionResult Post([FromBody] OrgDepartmentDTO department)
        {
            // The code comes back from the business layer and is used to build the Location link
            // to the GetDepartmentByCode route. The 201 body is the department as it was received.
            string code = _business.CreateAndGetId(department);
            return Created(
                Url.GetLink<DepartmentController>(
                    a => a.Get(code)), department);
        }

        /// <summary>
        ///     Departman Güncelleme
        /// </summary>
        /// <param name="code">Departman</param>
        /// <param name="department">Departman Object</param>
        [Route("{code}")]
        public IHttpActionResult Put(string code, [FromBody] OrgDepartmentDTO department)
        {
            // A body code may be left out, but if it is given it must equal the route code
            // exactly. For example, route D01 with body d01 fails the case-sensitive Equals and
            // returns 400.
            if (!string.IsNullOrEmpty(department.Code))
            {
                if (!code.Equals(department.Code))
                {
                    return BadRequest();
                }
            }
            // The route code then overwrites the body code, so a body with no code is still saved
            // under the route's code.
            department.Code = code;
            // Existence is read before the save, because after CreateOrUpdateAndGetId it would
            // always be true. That earlier answer decides between 200 for an update and 201 with a
            // Location link for a new department.
            var isExist = _business.IsExists(code);
            _business.CreateOrUpdateAndGetId(department);
            return isExist
                ? (IHttpActionResult) Ok()
                : Created(
                    Url.GetLink<DepartmentController>(
                        a => a.Get(code)), department);
        }

        /// <summary>
        ///     Departman Güncelleme
        /// </summary>
        /// <param name="code">Departman</param>
        /// <param name="department">Departman Object</param>
        [Route("{code}")]
        public IHttpActionResult Patch(string code, [FromBody] OrgDepartmentDTO department)
        {
            // The code rule here is the same as in Put. Patch never creates a record: a missing
            // code returns 404, and only an existing department is partially updated.
            if (!string.IsNullOrEmpty(department.Code))
            {
                if (!code.Equals(department.Code))
                {
                    return BadRequest();
                }
            }
            if (!_business.IsExists(code))
            {
                return NotFound();
            }
            _business.PartialUpdate(code, department);
            return Ok();
        }

        /// <summary>
        ///     Departman Silme
        /// </summary>
        /// <param name="code">Departman</param>
        [Route("{code}")]
        public IHttpActionResult Delete(string code)
        {
            // An unknown code answers 404. Otherwise DeleteById runs and the reply is 204 with no
            // body.
            if (!_business.IsExists(code))
            {
                return NotFound();
            }
            _business.DeleteById(code);
            return StatusCode(HttpStatusCode.NoContent);
        }
    }
}
