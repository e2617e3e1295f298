/*
 * Exposes read-only endpoints under api/v1/common_documents. Each action passes the call straight
 * to the injected company-document business object and returns its result with 200. The
 * class-level license attribute applies to every action, and none of the actions filter, page or
 * check for a missing result themselves.
 */
using System.Web.Http;
using System.Web.Http.Description;
using HR.Rest.Core.Attributes;
using HR.Rest.Core.Base;
using HR.Rest.Core.Security;
using Dorlevel.HR.Business.Interfaces.Api.CompanyDocument;
using Dorlevel.HR.DTO.Api.Document;
using Dorlevel.HR.DTO.CompanyDocument;
using System.Collections.Generic;
using Dorlevel.HR.DTO.Announcement;
using ObreVio.Objects.Domain.Base;
using ObreVio.Objects.Domain.Common;

namespace HR.Rest.WebApi.Controllers.v1.CompanyDocument
{
    /// <summary>
    /// Şirket dosyaları.
    /// </summary>
    [SsoLicenseAuthorize(SsoModule.CompanyDocuments)]
    [RoutePrefix("api/v1/common_documents")]
    public class CompanyDocumentController : BaseApiController
    {
        private readonly ICompanyDocumentBusiness _companyDocumentBusiness;

        /// <summary>
        /// The business object arrives through constructor injection and is the only dependency;
        /// every action reads through it.
        /// </summary>
        public CompanyDocumentController(ICompanyDocumentBusiness companyDocumentBusiness)
        {
            _companyDocumentBusiness = companyDocumentBusiness;
        }

        /// <summary>
        /// Şirket dosyaları için yetkililerin gruplarını çeker.
        /// </summary>
        [ResponseType(typeof(List<DocumentGroupDTO>))]
        [Route("document_groups")]
        public IHttpActionResult GetDocumentGroups()
        {
            // The group list is returned as it comes back, so an empty list still answers 200.
            var list = _companyDocumentBusiness.GetDocumentGroupList();
            return Ok(list);
        }

        /// <summary>
        /// Kurum dosyalarını çeker.
        /// </summary>
        [ResponseType(typeof(List<CompanyDocumentDTO>))]
        [Route("documents")]
        public IHttpActionResult Get()
        {
            var list = _companyDocumentBusiness.GetCompanyDocumentList();
            return Ok(list);
        }

        /// <summary>
        /// Belge indirme.
        /// </summary>
        [ResponseType(typeof(List<DocumentDTO>))]
        [Route("document")]
        public IHttpActionResult GetDocument(int documentId)
        {
            // documentId is a simple type, so Web API binds it from the query string, as in
            // document?documentId=5.
            var document = _companyDocumentBusiness.GetCompanyDocument(documentId);
            return Ok(document);
        }
    }
}
