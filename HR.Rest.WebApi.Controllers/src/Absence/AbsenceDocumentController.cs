/*
 * Serves the absence document routes behind the SSO absence licence, passing each call to the
 * injected document business object. The read actions first parse the query string with
 * QueryStringHelper, naming the action's own parameters, and answer 400 with the validation errors
 * before the business layer is asked. Adding answers 201 or 303 depending on the business result,
 * the document list is returned as a paged result, and the form route returns what
 * GetAbsenceDocumentForm builds for the chosen content type.
 */
using Dorlevel.Framework.Utils.Extensions;
using HR.Rest.Core.Attributes;
using HR.Rest.Core.Base;
using HR.Rest.Core.Exceptions;
using HR.Rest.Core.Helpers;
using HR.Rest.Core.Models.Common;
using HR.Rest.Core.Security;
using Dorlevel.HR.Business.Interfaces.Api.Leave;
using Dorlevel.HR.DTO.Api.Leave;
using Dorlevel.HR.Entity.Enums.Absence;
using ObreVio.Objects.Domain.Absentee;
using ObreVio.Objects.Enums;
using System.Net;
using System.Web.Http;
using System.Web.Http.Description;

namespace HR.Rest.WebApi.Controllers.v1.Absence
{
    [RoutePrefix("api/v1/absencedocument")]
    [SsoLicenseAuthorize(SsoModule.Absence)]
    public class AbsenceDocumentController : BaseApiController
    {
        private readonly IAbsenceDocumentBusiness _absenceDocumentBusiness;

        public AbsenceDocumentController(IAbsenceDocumentBusiness absenceDocumentBusiness)
        {
            _absenceDocumentBusiness = absenceDocumentBusiness;
        }

        [Route("")]
        public IHttpActionResult Post(AbsenteeDocumentDTO absenteeDocument)
        {
            // Only an empty string counts as success; any other return, null included, answers 303
            // SeeOther.
            if (_absenceDocumentBusiness.AddAbsenceDocument(absenteeDocument) == string.Empty)
                return StatusCode(HttpStatusCode.Created);
            return StatusCode(HttpStatusCode.SeeOther);
        }

        [Route("absence_documents")]
        [ResponseType(typeof(PagedResult<AbsenteeDocumentDTO>))]
        [HttpGet]
        public IHttpActionResult GetAbsenceDocument([FromUri]int absenceId)
        {
            // "absenceId" is named because it is the action's own parameter.
            QueryParameter queryParameter = QueryStringHelper.ParseQueryString(Request,"absenceId");
            if (queryParameter.HasError())
            {
                return Content(HttpStatusCode.BadRequest, queryParameter.ValidationErrors);
            }
            var absenceDocumentList = _absenceDocumentBusiness.GetAbsenceDocumentList(absenceId);
            // The whole list is fetched for the absence and then shaped by the parsed query into
            // the declared PagedResult.
            var pagedAbsenceDocument = QueryStringHelper.GetPagedResult(queryParameter, absenceDocumentList);
            return Ok(pagedAbsenceDocument);
        }

        [Route("{id:int}")]
        public IHttpActionResult Delete(int id)
        {
            // No existence check comes first, so 204 is returned whenever Delete does not throw.
            _absenceDocumentBusiness.Delete(id);
            return StatusCode(HttpStatusCode.NoContent);
        }

        /// <summary>
        /// Devamsızlık Belgesini Verir
        /// </summary>
        /// <param name="absenceId"> Devamsızlık Id</param>
        /// <param name="contentType">Belge Çıktı Tipi</param>
        /// <returns> Devamsızlık belge tipi, byte array, Dosya Adı</returns>
        [Route("absence_document_form")]
        [ResponseType(typeof(AbsenteeDocumentFormDTO))]
        [HttpGet]
        public IHttpActionResult PrintReport(int absenceId, ReportContentTypeEnum contentType)
        {
            // Both action parameters are named, so neither is reported as an unexpected query
            // value.
            QueryParameter queryParameter = QueryStringHelper.ParseQueryString(Request, "absenceId","contentType");
            if (queryParameter.HasError())
            {
                return Content(HttpStatusCode.BadRequest, queryParameter.ValidationErrors);
            }
            var forms = _absenceDocumentBusiness.GetAbsenceDocumentForm(absenceId, contentType);
            return Ok(forms);
        }
    }
}
