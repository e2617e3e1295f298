/*
 * Provides create, read, full replace, partial update and delete for main-region records keyed by
 * a string code under api/v1/main_regions, licensed through HRMemPersonelFinans rather than
 * PersonelFinans. Reads use FilterDtoQueryBuilder for paging, expansion and field selection.
 * Writes first check that the code in the URL and the code in the body agree, then consult
 * IsExists to choose between 404, 201 and 200. Post, and the create branch of Put, build the
 * Location header from the Get(code) action through Hyprlinkr's GetLink.
 */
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
using Ploeh.Hyprlinkr;
using System.Net;
using System.Web.Http;
using System.Web.Http.Description;

namespace HR.Rest.WebApi.Controllers.v1.Organizational
{
    /// <summary>
    /// Şehircilik şekli ile ilgili işlemleri yapar.
    /// </summary>
    [RoutePrefix("api/v1/main_regions")]
    [SsoLicenseAuthorize(SsoModule.HRMemPersonelFinans)]
    public class MainRegionController : BaseApiController
    {
        private readonly IMainRegionBusiness _business;

        /// <summary>
        /// Şehircilik şekli ile ilgili işlemleri yapar.
        /// </summary>
        public MainRegionController(IMainRegionBusiness business)
        {
            _business = business;
        }

        /// <summary>
        /// Şehircilik şeklini getirir.
        /// </summary>
        /// <remarks>
        /// Şehircilik şeklini getirir.
        /// </remarks>
        /// <response code="200">İşlem başarılı.</response>
        /// <response code="400">Hatalı url sorgusu.</response>  
        /// <response code="404">Şehircilik şekli bulunamadı.</response>  
        /// <response code="401">Erişim izni reddedildi.</response>  
        /// <returns>Şehircilik şekli objesi</returns>
        [Route("{code}", Name = "GetMainRegionByCode")]
        [ResponseType(typeof(MainRegionDTO))]
        public IHttpActionResult Get(string code)
        {
            // The route parameter's name is passed along with the request. The resulting args
            // supply both the expand options for GetById and the field list used below.
            var filterDtoQueryArgs = FilterDtoQueryBuilder.Build(Request, "code");
            if (filterDtoQueryArgs.HasError()) return Content(HttpStatusCode.BadRequest, filterDtoQueryArgs.ValidationErrors);
            var mainRegion = _business.GetById(code, filterDtoQueryArgs.GetExpandableFilter());

            // Returns 404 when NotAssigned reports the lookup as unset. Otherwise, if the query
            // named fields, it returns InjectFrom applied with those fields, and if not, the full
            // DTO. The cast to IHttpActionResult gives the two branches of the conditional a
            // common type.
            return mainRegion.NotAssigned() ? (IHttpActionResult) NotFound() :
                Ok(filterDtoQueryArgs.HasFields() ? mainRegion.InjectFrom(mainRegion, filterDtoQueryArgs.Filter.Fields) : mainRegion);
        }

        /// <summary>
        /// Şehircilik şekillerinin listesini döndürür.
        /// </summary>
        /// <remarks>
        /// Şehircilik şekillerinin listesini döndürür.
        /// </remarks>
        /// <response code="200">İşlem başarılı.</response>
        /// <response code="401">Erişim izni reddedildi.</response>  
        /// <response code="403">Forbidden.</response>  
        /// <returns>Şehircilik şekli objesi</returns>
        [Route("")]
        [ResponseType(typeof(PagedResult<MainRegionDTO>))]
        public IHttpActionResult Get()
        {
            var filterDtoQueryArgs = FilterDtoQueryBuilder.Build(Request);
            if (filterDtoQueryArgs.HasError())
                return Content(HttpStatusCode.BadRequest, filterDtoQueryArgs.ValidationErrors);

            // GetPageOf receives the whole parsed filter, and GetPagedResult then wraps its rows
            // with the paging information.
            var result = _business.GetPageOf(filterDtoQueryArgs.Filter);

            return Ok(filterDtoQueryArgs.GetPagedResult(result));
        }

        /// <summary>
        /// Yeni bir şehircilik şekli yaratır.
        /// </summary>
        /// <remarks>
        /// Yeni bir şehircilik şekli yaratır.
        /// </remarks>
        /// <param name="mainRegion">Şehircilik şekli objesi</param>
        /// <response code="200">İşlem başarılı.</response>  
        /// <response code="401">Erişim izni reddedildi.</response>  
        /// <response code="403">Forbidden.</response>  
        /// <returns>Şehircilik şekli objesi</returns>
        [Route("")]
        public IHttpActionResult Post(MainRegionDTO mainRegion)
        {
            // CreateAndGetId returns the stored code, which names the new resource in the Location
            // header; the response body is the posted mainRegion object.
            var code = _business.CreateAndGetId(mainRegion);

            return Created(Url.GetLink<MainRegionController>(a => a.Get(code)), mainRegion);
        }

        /// <summary>
        /// Belirtilmiş şehircilik şeklini günceller.
        /// </summary>
        /// <remarks>
        /// Belirtilmiş şehircilik şeklini günceller.
        /// </remarks>
        /// <param name="code">Şehircilik şeklinin kodu.</param>
        /// <param name="mainRegion">Şehircilik şekli objesi</param>
        /// <response code="200">İşlem başarılı.</response>
        /// <response code="400">Hatalı url sorgusu.</response>  
        /// <response code="401">Erişim izni reddedildi.</response>  
        /// <response code="403">Forbidden.</response>  
        /// <returns>Şehircilik şekli objesi</returns> 
        [Route("{code}")]
        public IHttpActionResult Put(string code, [FromBody] MainRegionDTO mainRegion)
        {
            // Rejects a body whose code differs from the URL, so PUT .../A with Code "B" gives
            // 400. An empty body code is allowed and is filled from the URL below.
            if (code.IsNotEmpty() && !mainRegion.Code.IsNullOrEmpty() && !code.Equals(mainRegion.Code)) return BadRequest();

            // Existence is read before the write because afterwards the record would exist either
            // way, and 201 could no longer be told apart from 200.
            var result = _business.IsExists(code);

            // Fills an omitted code from the URL so that CreateOrUpdateAndGetId targets the record
            // the URL addresses.
            if (mainRegion.Code.IsNullOrEmpty()) mainRegion.Code = code;
            _business.CreateOrUpdateAndGetId(mainRegion);

            // A code that did not exist before produces 201 with a Location for Get(code); an
            // existing one produces an empty 200.
            return !result ? Created(Url.GetLink<MainRegionController>(a => a.Get(code)), mainRegion) : Ok();
        }

        /// <summary>
        /// Belirtilmiş şehircilik şeklini günceller.
        /// </summary>
        /// <remarks>
        /// Belirtilmiş şehircilik şeklini günceller.
        /// </remarks>
        /// <param name="code">Şehircilik şeklinin kodu.</param>
        /// <param name="mainRegion">Şehircilik şekli objesi</param>
        /// <response code="200">İşlem başarılı.</response>
        /// <response code="400">Hatalı url sorgusu.</response>
        /// <response code="404">Şehircilik şekli bulunamadı.</response>
        /// <response code="401">Erişim izni reddedildi.</response>  
        /// <response code="403">Forbidden.</response>  
        [Route("{code}")]
        public IHttpActionResult Patch(string code, [FromBody] MainRegionDTO mainRegion)
        {
            // Same URL/body code check as Put, written with string.IsNullOrEmpty; an empty body
            // code passes.
            if (!string.IsNullOrEmpty(mainRegion.Code) && !code.Equals(mainRegion.Code)) return BadRequest();
            // Unlike Put, Patch never creates: an unknown code gets 404 before PartialUpdate runs.
            if (!_business.IsExists(code)) return NotFound();
            // The code from the URL is passed separately, so the DTO does not need to carry it.
            _business.PartialUpdate(code, mainRegion);
            return Ok();
        }

        /// <summary>
        /// Belirtilmiş şehircilik şeklini siler.
        /// </summary>
        /// <remarks>
        /// Belirtilmiş şehircilik şeklini siler.
        /// </remarks>
        /// <param name="code">Üst lokasyonun kodu.</param>
        /// <response code="204">İşlem başarılı.</response>
        /// <response code="400">Hatalı url sorgusu</response>
        /// <response code="404">Şehircilik şekli bulunamadı.</response>
        /// <response code="401">Erişim izni reddedildi.</response>  
        /// <response code="403">Forbidden.</response>  
        [Route("{code}")]
        public IHttpActionResult Delete(string code)
        {
            // Unknown codes get 404 and a successful DeleteById gets 204, so deleting the same
            // code a second time returns 404.
            if (!_business.IsExists(code)) return NotFound();
            _business.DeleteById(code);
            return StatusCode(HttpStatusCode.NoContent);
        }
    }
}
