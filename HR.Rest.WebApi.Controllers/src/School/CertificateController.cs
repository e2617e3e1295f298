/*
 * Exposes create, read, list, update, partial update and delete of certificates over HTTP, along
 * with a lookup list of certificate conditions. Every action hands its work to the injected
 * certificate business service. Actions that address one record share a pattern: they check the
 * body against the route code, ask the service whether the code exists, and map the answer to a
 * status code. Read actions first parse and validate query-string filters and return 400 with the
 * validation errors when parsing fails.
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
using Dorlevel.HR.Business.Interfaces;
using Dorlevel.HR.Business.Interfaces.School;
using Dorlevel.HR.DTO;
using Dorlevel.HR.DTO.General;
using Dorlevel.HR.DTO.School;
using System.Collections.Generic;
using Dorlevel.Framework.Utils.Extensions;
using Dorlevel.HR.Lib;
using ObreVio.Objects.Domain.Education;
using Ploeh.Hyprlinkr;

namespace HR.Rest.WebApi.Controllers.v1.School
{
    /// <summary>
    /// Sertifika kontrolcusu.
    /// </summary>
    [RoutePrefix("api/v1/certificates")]
    [SsoLicenseAuthorize(SsoModule.Education)]
    public class CertificateController : BaseApiController
    {
        /// <summary>
        /// Business service that every action delegates to; it is set once in the constructor and
        /// never replaced.
        /// </summary>
        private readonly ICertificateBusiness _business;

        /// <summary>
        /// Sertifika kontrolcusunu oluşturur.
        /// </summary>
        public CertificateController(ICertificateBusiness business)
        {
            _business = business;
        }

        /// <summary>
        /// Belirtilen koda ait sertifikayı döndürür.
        /// </summary>
        [Route("{code:int}", Name = "GetCertificateByCode")]
        [ResponseType(typeof(CertificateDTO))]
        public IHttpActionResult Get(int code)
        {
            // URL'den alanlar kontrol ediliyor, eğer var ise sadece o dönüyor.

            var filterDtoQuery = FilterDtoQueryBuilder.Build(Request, new[] { "code" });

            // Malformed filter, field or expand parameters stop the request here, before the
            // business layer is called.
            if (filterDtoQuery.HasError())
            {
                return Content(HttpStatusCode.BadRequest, filterDtoQuery.ValidationErrors);
            }

            // The expandable part of the parsed filter is passed so the service can load any
            // related data the query asked for.
            var certificate = _business.GetById(code, filterDtoQuery.GetExpandableFilter());

            // A missing certificate gives 404. When the query names specific fields, only those
            // are copied into the response object; otherwise the full DTO is returned.
            return certificate.NotAssigned()
                ? (IHttpActionResult)NotFound()
                : Ok(filterDtoQuery.HasFields()
                    ? certificate.InjectFrom<CertificateDTO>(certificate, filterDtoQuery.Filter.Fields)
                    : certificate);
        }

        /// <summary>
        /// Bütün sertifikaları listeler.
        /// </summary>
        [ResponseType(typeof (PagedResult<CertificateDTO>))]
        [Route("")]
        public IHttpActionResult Get()
        {
            // URL'den filtrelenip kontrol ediliyor.
            var filterDtoQuery = FilterDtoQueryBuilder.Build(Request);

            if (filterDtoQuery.HasError())
            {
                return Content(HttpStatusCode.BadRequest, filterDtoQuery.ValidationErrors);
            }

            // The whole parsed filter, not just its expand part, drives paging and filtering in
            // the service.
            var certificatePage = _business.GetPageOf(filterDtoQuery.Filter);

            // Wraps the page in a paged result built from the same query, so the paging details
            // match the request.
            return Ok(FilterDtoQueryBuilder.GetPagedResult(filterDtoQuery, certificatePage));
        }

        /// <summary>
        /// Yeni sertifika ekler.
        /// </summary>
        [Route("")]
        public IHttpActionResult Post(CertificateDTO certificate)
        {
            // The service assigns the new code, which is written back so the 201 body and its
            // Location link carry it.
            var code = _business.CreateAndGetId(certificate);
            certificate.Code = code;
            return Created(Url.GetLink<CertificateController>(a => a.Get(code)), certificate);
        }

        /// <summary>
        /// Varolan sertifikayı günceller.
        /// </summary>
        [Route("{code:int}")]
        public IHttpActionResult Put(int code, [FromBody] CertificateDTO certificate)
        {
            // A body code of 0 counts as omitted. Any other value must equal the route code, so
            // PUT /5 with code 7 gives 400.
            if (certificate.Code != 0 && !code.Equals(certificate.Code))
            {
                return BadRequest();
            }

            var isExists = _business.IsExists(code);
            // For an existing record the route code is forced onto the DTO, so the service updates
            // that record rather than creating a new one.
            if (isExists)
            {
                certificate.Code = code;
            }

            // When the record does not exist, the DTO keeps its own code (0 or the route code), so
            // the code the service returns may differ from the route code.
            var newCode = _business.CreateOrUpdateAndGetId(certificate);
            certificate.Code = newCode;

            // An update returns 200 with no body. A create returns 201 with a link built from the
            // returned code, not the route code.
            return isExists
                ? Ok()
                : Created(Url.GetLink<CertificateController>(a => a.Get(newCode)), certificate);
        }

        /// <summary>
        /// Varolan sertifikayı kısmi günceller.
        /// </summary>
        [Route("{code:int}")]
        public IHttpActionResult Patch(int code, [FromBody] CertificateDTO certificate)
        {
            if (certificate.Code != 0 && !code.Equals(certificate.Code))
            {
                return BadRequest();
            }

            // A partial update never creates a record, unlike PUT: an unknown code gives 404.
            if (!_business.IsExists(code))
            {
                return NotFound();
            }

            _business.PartialUpdate(code, certificate);
            return Ok();
        }

        /// <summary>
        /// Belirtilen koda ait sertifikayı siler.
        /// </summary>
        [Route("{code:int}")]
        public IHttpActionResult Delete(int code)
        {
            // The existence check makes deleting an unknown code return 404 instead of reaching
            // the service.
            if (!_business.IsExists(code))
            {
                return NotFound();
            }

            _business.DeleteById(code);
            return StatusCode(HttpStatusCode.NoContent);
        }

        /// <summary>
        /// Şartlara ait lookuplarları getirir.
        /// </summary>
        [ResponseType(typeof(List<SelectListItemDto>))]
        [Route("condition_list")]
        [HttpGet]
        public IHttpActionResult GetCertificateConditionList()
        {
            // Returns the service's condition lookups as they are, with no filtering or paging.
            var result = _business.GetCertificateConditionList();
            return Ok(result);
        }


    }
}
