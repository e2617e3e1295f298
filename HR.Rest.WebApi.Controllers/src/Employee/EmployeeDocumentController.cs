/*
 * Lists and adds employee documents. The list is built from the logged-in user's employee id, not
 * from a route parameter. GET parses the query into a filter and adds a storage-type condition to
 * any criteria the client sent. It then asks IDocumentBusiness for the list and wraps the result
 * into a paged response. POST maps the business layer's string result to a 201 or 303 status.
 */
#region

using System.Collections.Generic;
using System.Net;
using System.Web.Http;
using System.Web.Http.Description;
using HR.Rest.Core.Attributes;
using HR.Rest.Core.Base;
using HR.Rest.Core.Exceptions;
using HR.Rest.Core.Helpers;
using HR.Rest.Core.Models.Common;
using HR.Rest.Core.Security;
using Dorlevel.HR.Business.Interfaces.Api.Employee;
using Dorlevel.HR.DTO.Api.Employee;
using ObreVio.Objects.Domain.Employee;
using ObreVio.Objects.Enums;
using Dorlevel.Framework.Core.DataAccess.Criteria;
using Dorlevel.Framework.Entity;

#endregion

namespace HR.Rest.WebApi.Controllers.v1.Employee
{
    [SsoLicenseAuthorize(SsoModule.HR)]
    [RoutePrefix("api/v1/employeeDocument")]
    public class EmployeeDocumentController : BaseApiController
    {
        private readonly IDocumentBusiness _employeeDocumentBusiness;

        public EmployeeDocumentController(IDocumentBusiness employeeDocumentBusiness)
        {
            _employeeDocumentBusiness = employeeDocumentBusiness;
        }

        [Route("List")]
        [ResponseType(typeof(PagedResult<EmployeeDocumentDTO>))]
        public IHttpActionResult GetDocument()
        {
            var filterDtoQuery = FilterDtoQueryBuilder.Build(Request);

            if (filterDtoQuery.HasError())
            {
                // Query validation errors return 400 before the employee id is read or any
                // criteria are changed.
                return Content(HttpStatusCode.BadRequest, filterDtoQuery.ValidationErrors);
            }

            // The employee comes from the authenticated login info, so a caller cannot request
            // another employee's list through the query.
            var employeeId = AuthInfo.LoginInfo.EmployeeId;

            // With no client criteria, the storage-type condition becomes the only criterion.
            // Otherwise it is combined with the client's criteria using &, so both must hold.
            if (filterDtoQuery.Filter.Criteria == null)
            {
                filterDtoQuery.Filter.Criteria = new NCriteria("Document.InternalStorageType", NCrType.Equal, DocStorageTypeEnum.None);
            }
            else
            {
                filterDtoQuery.Filter.Criteria = filterDtoQuery.Filter.Criteria & new NCriteria("Document.InternalStorageType", NCrType.Equal, DocStorageTypeEnum.None);
            }
            
            var result = _employeeDocumentBusiness.GetDocumentList(employeeId, filterDtoQuery.Filter);

            // The parsed query and the business result together produce the paged response.
            var pagedResult = FilterDtoQueryBuilder.GetPagedResult(filterDtoQuery, result);

            return Ok(pagedResult);
        }

        [Route("")]
        public IHttpActionResult Post(EmployeeDocumentDTO employeeDocument)
        {
            // An empty string from AddEmployeeDocument gives 201 Created. Any other string gives
            // 303 See Other, and the string itself is not returned.
            return _employeeDocumentBusiness.AddEmployeeDocument(employeeDocument) == string.Empty ? (IHttpActionResult) StatusCode(HttpStatusCode.Created) : StatusCode(HttpStatusCode.SeeOther);
        }
    }
}
