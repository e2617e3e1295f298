/*
 * Serves the document group list through one read-only GET. The query string is parsed and
 * validated first, and an invalid query returns 400 with its validation errors. Otherwise the full
 * group list from the business layer is paged and shaped with the same parsed query.
 */
using HR.Rest.Core.Attributes;
using HR.Rest.Core.Base;
using HR.Rest.Core.Exceptions;
using HR.Rest.Core.Helpers;
using HR.Rest.Core.Models.Common;
using HR.Rest.Core.Security;
using Dorlevel.HR.Business.Interfaces.Employee;
using Dorlevel.HR.DTO.Api.Document;
using Dorlevel.HR.DTO.Employee;
using Dorlevel.HR.DTO.General;
using ObreVio.Objects.Domain.Base;
using System.Web.Http;
using System.Web.Http.Controllers;
using System.Web.Http.Description;

namespace HR.Rest.WebApi.Controllers.v1.Employee
{
    /// <summary>
    /// Döküman Grubu
    /// </summary>
    [SsoLicenseAuthorize(SsoModule.Profile)]
    [RoutePrefix("api/v1/documentGroup")]
    public class DocumentGroupController : BaseApiController
    {
        private readonly IDocumentGroupBusiness _business;

        public DocumentGroupController(IDocumentGroupBusiness business)
        {
            _business = business;
        }

        [Route("")]
        [ResponseType(typeof(PagedResult<DocumentGroupDTO>))]
        public IHttpActionResult Get()
        {
            var query = QueryStringHelper.ParseQueryString(Request);

            if (query.HasError())
                return Content(System.Net.HttpStatusCode.BadRequest, query.ValidationErrors);

            // All groups are fetched with no filter, and paging is applied afterwards by
            // GetPagedResult rather than by this call.
            var data = _business.GetDocumentGroup();
            var result = QueryStringHelper.GetPagedResult(query, data);

            return Ok(result);
        }
    }
}
