/*
 * Serves HTTP endpoints that read, list, create, replace, partially update and delete certificate
 * records nested under one employee, and hands the data work to the injected certificate business
 * service. Every action first asks the employee service whether the route's employee exists and
 * answers 404 with a message if not. Post, Put and Patch also reject a body whose EmployeeId
 * differs from the route. Single-record reads, Patch and Delete go through per-employee lookups so
 * a certificate id cannot reach another employee's row, and listing adds an EmployeeId condition
 * to the client's filter.
 */
using HR.Rest.Core.Attributes;
using HR.Rest.Core.Base;
using HR.Rest.Core.Helpers;
using HR.Rest.Core.Models.Common;
using HR.Rest.Core.Security;
using Dorlevel.Framework.Utils.Extensions;
using Dorlevel.HR.Business.Interfaces.Employee;
using Dorlevel.HR.DTO.Employee;
using Dorlevel.HR.Lib;
using Ploeh.Hyprlinkr;
using System.Net;
using System.Web.Http;
using System.Web.Http.Description;

namespace HR.Rest.WebApi.Controllers.v1.Employee
{
    /// <summary>
    /// The int constraint in the prefix means a non-numeric employee segment never matches these
    /// routes, and access is gated by the SSO attribute for the EmployeeCenter module.
    /// </summary>
    [SsoLicenseAuthorize(SsoModule.EmployeeCenter)]
        [RoutePrefix("api/v1/employees/{employeeId:int}/certificates")]
        public class EmployeeCertificateController : BaseApiController
        {
            /// <summary>
            /// Owns the certificate operations, while the employee service below is used only for
            /// the existence checks.
            /// </summary>
            private readonly IEmployeeCertificateBusiness _business;
            private readonly IEmployeeBusiness _employeeBusiness;

            public EmployeeCertificateController(IEmployeeCertificateBusiness business, IEmployeeBusiness employeeBusiness)
            {
                _business = business;
                _employeeBusiness = employeeBusiness;
            }

            [Route("{id:int}")]
            [ResponseType(typeof(EmployeeCertificateDTO))]
            public IHttpActionResult Get(int employeeId, int id)
            {
                // The builder reads the filter from the request, and both route parameter names
                // are passed to it alongside the request.
                FilterDtoQuery query = FilterDtoQueryBuilder.Build(Request, "employeeId", "id");
                if (query.HasError())
                {
                    return Content(HttpStatusCode.BadRequest, query.ValidationErrors);
                }

                // The employee check runs before the lookup, so a missing employee gives a 404
                // with a message rather than the plain 404 for a missing certificate.
                if (!_employeeBusiness.IsExists(employeeId))
                {
                    return Content(HttpStatusCode.NotFound, $"Employee#{employeeId} not found.");
                }

                var result = _business.GetByIdFromEmployee(employeeId, id, query.GetExpandableFilter());

                // A null result becomes a bare 404. When the client asked for specific fields, the
                // DTO is reshaped through InjectFrom with that field list; otherwise the whole DTO
                // is returned.
                return result.NotAssigned() ? (IHttpActionResult) NotFound() : Ok(query.HasFields() ? result.InjectFrom(result, query.Filter.Fields) : result);
            }

            [Route("")]
            [ResponseType(typeof(PagedResult<EmployeeCertificateDTO>))]
            public IHttpActionResult Get(int employeeId)
            {
                FilterDtoQuery query = FilterDtoQueryBuilder.Build(Request,"employeeId");
                if (query.HasError())
                {
                    return Content(HttpStatusCode.BadRequest, query.ValidationErrors);
                }

                if (!_employeeBusiness.IsExists(employeeId))
                {
                    return Content(HttpStatusCode.NotFound, $"Employee#{employeeId} not found.");
                }

                // The route employee is always forced into the criteria. For a client filter X on
                // employee 5, the filter becomes X & EmployeeId = 5, so a client filter cannot
                // widen the page to other employees.
                if (query.Filter.Criteria.NotAssigned())
                    query.Filter.Criteria = new Dorlevel.Framework.Core.DataAccess.Criteria.NCriteria("EmployeeId", Dorlevel.Framework.Core.DataAccess.Criteria.NCrType.Equal, employeeId);
                else
                    query.Filter.Criteria = query.Filter.Criteria & new Dorlevel.Framework.Core.DataAccess.Criteria.NCriteria("EmployeeId", Dorlevel.Framework.Core.DataAccess.Criteria.NCrType.Equal, employeeId);

                var pagedResult = _business.GetPageOf(query.Filter);
                // The raw page from the business layer is wrapped together with the query into the
                // PagedResult shape declared for this action.
                var result = FilterDtoQueryBuilder.GetPagedResult(query, pagedResult);

                return Ok(result);
            }
            [Route("")]
            public IHttpActionResult Post(int employeeId, EmployeeCertificateDTO employeeCertificate)
            {
                // The mismatch check comes before the existence check, so a mismatched body gets a
                // 400 even when the employee does not exist.
                if (employeeId != employeeCertificate.EmployeeId)
                {
                    return BadRequest();
                }

                if (!_employeeBusiness.IsExists(employeeId))
                {
                    return Content(HttpStatusCode.NotFound, $"Employee#{employeeId} not found.");
                }

                var id = _business.CreateAndGetId(employeeCertificate);
                // The generated id is written back so the 201 body carries it, and the Location
                // header is built from the single-item Get for the same ids.
                employeeCertificate.CertificateTraId = id;

                return Created(Url.GetLink<EmployeeCertificateController>(a => a.Get(employeeId, id)), employeeCertificate);
            }

            [Route("{id:int}")]
            public IHttpActionResult Put(int employeeId, int id, [FromBody]EmployeeCertificateDTO employeeCertificate)
            {
                if (employeeId != employeeCertificate.EmployeeId)
                {
                    return BadRequest();
                }

                // A zero CertificateTraId in the body is allowed and means the id comes from the
                // route, while any other value must equal the route id.
                if (employeeCertificate.CertificateTraId != 0 && id != employeeCertificate.CertificateTraId)
                {
                    return BadRequest();
                }

                if (!_employeeBusiness.IsExists(employeeId))
                {
                    return Content(HttpStatusCode.NotFound, $"Employee#{employeeId} not found.");
                }

                // When the certificate exists under this employee, the route id is stamped on the
                // body so the save updates it. Otherwise the body keeps its own value, which the
                // check above limits to 0 or the route id.
                var isExists = _business.IsExistsByEmployee(employeeId, id);
                if (isExists)
                    employeeCertificate.CertificateTraId = id;
                var newId = _business.CreateOrUpdateAndGetId(employeeCertificate);
                employeeCertificate.CertificateTraId = newId;

                // For example, PUT on employee 5, certificate 9 where 9 already belongs to 5
                // returns 200 with no body; otherwise it returns 201 with the saved DTO and a link
                // to the new id.
                return isExists ? (IHttpActionResult) Ok() : Created(Url.GetLink<EmployeeCertificateController>(a => a.Get(employeeId, newId)), employeeCertificate);
            }

            [Route("{id:int}")]
            public IHttpActionResult Patch(int employeeId, int id, [FromBody]EmployeeCertificateDTO employeeCertificate)
            {
                if (employeeId != employeeCertificate.EmployeeId)
                {
                    return BadRequest();
                }

                if (employeeCertificate.CertificateTraId != 0 && id != employeeCertificate.CertificateTraId)
                {
                    return BadRequest();
                }

                if (!_employeeBusiness.IsExists(employeeId))
                {
                    return Content(HttpStatusCode.NotFound, $"Employee#{employeeId} not found.");
                }

                // Ownership is checked with both ids, so a certificate id that belongs to another
                // employee gives a 404 here instead of being updated.
                if (!_business.IsExistsByEmployee(employeeId, id))
                {
                    return NotFound();
                }

                _business.PartialUpdate(id, employeeCertificate);


                return Ok();
            }

            [Route("{id:int}")]
            public IHttpActionResult Delete(int employeeId, int id)
            {
                if (!_employeeBusiness.IsExists(employeeId))
                {
                    return Content(HttpStatusCode.NotFound, $"Employee#{employeeId} not found.");
                }

                if (!_business.IsExistsByEmployee(employeeId, id))
                {
                    return NotFound();
                }

                // Delete runs by id alone, which is why the per-employee existence check above
                // must come first, and success returns 204 with no body.
                _business.DeleteById(id);
                return StatusCode(HttpStatusCode.NoContent);
            }
        }
    }
