/*
 * Exposes read-only announcement endpoints under api/v1/announcement, gated by the
 * SsoLicenseAuthorize attribute. Each action forwards its arguments to the injected
 * IAnnouncementBusiness and wraps the outcome as an HTTP result. The single-item lookups turn a
 * result that NotAssigned reports as unset into 404 instead of returning an empty 200.
 */
using HR.Rest.Core.Attributes;
using HR.Rest.Core.Base;
using HR.Rest.Core.Exceptions;
using HR.Rest.Core.Helpers;
using HR.Rest.Core.Security;
using Dorlevel.Framework.Utils.Extensions;
using Dorlevel.HR.Business.Interfaces.Api.Main;
using Dorlevel.HR.DTO.Announcement;
using Dorlevel.HR.Lib;
using ObreVio.Objects.Domain.Main;
using System.Collections.Generic;
using System.Web.Http;
using System.Web.Http.Description;

namespace HR.Rest.WebApi.Controllers.v1.Main
{
    /// <summary>
    /// Duyurular ile ilgili aktivitelerini yapar.
    /// </summary>
    [RoutePrefix("api/v1/announcement")]
    [SsoLicenseAuthorize(SsoModule.PersonelFinans)]
    public class AnnouncementController : BaseApiController
    {
        /// <summary>
        /// Supplied through the constructor and used by every action; the controller keeps no other
        /// state.
        /// </summary>
        private readonly IAnnouncementBusiness _business;

        /// <summary>
        /// AnnouncementController.
        /// </summary>
        public AnnouncementController(IAnnouncementBusiness business)
        {
            _business = business;
        }

        /// <summary>
        /// Duyuruları döndürür.
        /// </summary>
        /// <remarks>
        /// Duyuruları döndürür.
        /// </remarks>
        /// <response code="200">İşlem başarılı.</response>
        /// <returns>AnnouncementDTO listesi</returns>  
        [Route("")] 
        [ResponseType(typeof(List<AnnouncementDTO>))]
        public IHttpActionResult Get()
        {
            // The list comes back as is, without paging or filtering, and the query string is not
            // read here.
            var result = _business.GetAnnouncementList();
            return Ok(result);
        }

        /// <summary>
        /// Girilen parametreye göre duyuruyu döndürür
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        [Route("{id:int}")]
        [ResponseType(typeof(AnnouncementDTO))]
        public IHttpActionResult Get(int id)
        {
            var result = _business.GetAnnouncementById(id);
            // A result that NotAssigned reports as unset becomes 404, so a caller can tell a
            // missing id from an empty body.
            if (result.NotAssigned())
            {
                return NotFound();
            }
            return Ok(result);
        }

        /// <summary>
        /// Duyuruyu gösterirken belgeyi gösterebilmek için döndürür.
        /// </summary>
        /// <returns></returns>
        [HttpGet]
        [Route("document")]
        [ResponseType(typeof(AnnouncementDocumentDTO))]
        public IHttpActionResult GetDocument(int id, int documentId)
        {
            // Neither id nor documentId appears in the route template, so Web API binds both from
            // the query string, as in GET api/v1/announcement/document?id=3&documentId=7.
            var resultDto = _business.GetAnnouncementDocumentById(id, documentId);
            if (resultDto.NotAssigned())
            {
                return NotFound();
            }
            return Ok(resultDto);
        }
    }
}
