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
    ///     Bölüm ile ilgili işlemlerin yapılıdığı Controller sınıfı.
    /// </summary>
    [SsoLicenseAuthorize(SsoModule.PayrollManagement)]
    [RoutePrefix("api/v1/section")]
    public class SectionController : BaseApiController
    {
        /// <summary>
        /// The business service given to the constructor; every action reaches section data only
        /// through this one field.
        /// </summary>
        private readonly ISectionBusiness _business;

        /// <summary>
        ///     Dependency Injection için Cosntructor
        /// </summary>
        /// <param name="business"></param>
        public SectionController(ISectionBusiness business)
        {
            _business = business;
        }

        /// <summary>
        ///     Bölüm Bilgilerinin Getirilmesi.
        /// </summary>
        /// <param name = "code">Bölüm</param>
        /// <returns>Bölüm Detay Bilgisi</returns>
        [Route("{code}", Name = "GetSectionByCode")]
        [ResponseType(typeof(OrgSectionDTO))]
        public IHttpActionResult Get(string code)
        {
            // "code" is passed as the one name listed for this route. If the query is invalid, the
            // action ends with 400 and the validation errors before any lookup is made.
            var dtoQuery = FilterDtoQueryBuilder.Build(Request, new[] { "code" });
            if (dtoQuery.HasError())
            {
                return Content(HttpStatusCode.BadRequest, dtoQuery.ValidationErrors);
            }

            // Only the expandable part of the filter is sent to the lookup. A result that
            // NotAssigned flags becomes 404. When fields are requested, those field names go to
            // InjectFrom so the response is built from just them.
            var section = _business.GetById(code, dtoQuery.GetExpandableFilter());
            return section.NotAssigned()
                ? (IHttpActionResult) NotFound()
                : Ok(dtoQuery.HasFields()
                    ? ((OrgSectionDTO)
                        section).InjectFrom(section, dtoQuery.Filter.Fields)
                    : section);
        }

        /// <summary>
        ///     Tüm Bölümleri Getirme
        /// </summary>
        /// <returns>Bölüm Listesi</returns>
        [Route("")]
        [ResponseType(typeof (PagedResult<OrgSectionDTO>))]
        public IHttpActionResult Get()
        {
            var dtoQuery = FilterDtoQueryBuilder.Build(Request);
            if (dtoQuery.HasError())
            {
                return Content(HttpStatusCode.BadRequest, dtoQuery.ValidationErrors);
            }

            // Paging runs on the full parsed filter. GetPagedResult then pairs the returned page
            // with the query to build the PagedResult body.
            var sections = _business.GetPageOf(dtoQuery.Filter);
            return Ok(FilterDtoQueryBuilder.GetPagedResult(dtoQuery, sections));
        }

        /// <summary>
        ///     Yeni Bölüm Ekleme
        /// </summary>
        /// <param name="section">Kaydedilecek Bölüm</param>
        /// <returns></returns>
        [Route("")]
        public IHttpActionResult Post([FromBody] OrgSectionDTO section)
        {
            // The code returned by the business layer is put into the Location link of the
            // GetSectionByCode route. The 201 body is the section exactly as it was posted.
            string code = _business.CreateAndGetId(section);
            return Created(
                Url.GetLink<SectionController>(
                    a => a.Get(code)), section);
        }

        /// <summary>
        ///     Bölüm Güncelleme
        /// </summary>
        /// <param name="code">Bölüm</param>
        /// <param name="section">Bölüm Object</param>
        [Route("{code}")]
        public IHttpActionResult Put(string code, [FromBody] OrgSectionDTO section)
        {
            // A body code is optional, but when one is given it must match the route code exactly.
            // For example, route S1 with body s1 fails the case-sensitive Equals and returns 400.
            if (!string.IsNullOrEmpty(section.Code))
            {
                if (!code.Equals(section.Code))
                {
                    return BadRequest();
                }
            }
            // Copying the route code into the body means a blank body code is still saved under
            // the route's code.
            section.Code = code;
            // Existence is checked before the save on purpose, because after
            // CreateOrUpdateAndGetId it would always be true. This earlier answer is what picks
            // 200 for an update or 201 for a new record.
            var isExist = _business.IsExists(code);
            _business.CreateOrUpdateAndGetId(section);
            return isExist
                ? (IHttpActionResult) Ok()
                : Created(
                    Url.GetLink<SectionController>(
                        a => a.Get(code)), section);
        }

        /// <summary>
        ///     Bölüm Güncelleme
        /// </summary>
        /// <param name="code">Bölüm</param>
        /// <param name="section">Bölüm Object</param>
        [Route("{code}")]
        public IHttpActionResult Patch(string code, [FromBody] OrgSectionDTO section)
        {
            // The code rule here is the same as in Put. Patch never creates a record: an unknown
            // code returns 404, and only an existing section is partially updated.
            if (!string.IsNullOrEmpty(section.Code))
            {
                if (!code.Equals(section.Code))
                {
                    return BadRequest();
                }
            }
            if (!_business.IsExists(code))
            {
                return NotFound();
            }
            _business.PartialUpdate(code, section);
            return Ok();
        }

        /// <summary>
        ///     Bölüm Silme
        /// </summary>
        /// <param name="code">Bölüm</param>
        [Route("{code}")]
        public IHttpActionResult Delete(string code)
        {
            // An unknown code gives 404. Otherwise DeleteById runs and the reply is 204 with no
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
