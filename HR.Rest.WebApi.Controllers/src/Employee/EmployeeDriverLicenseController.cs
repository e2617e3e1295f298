/*
 * Serves an employee's driver licenses over HTTP as a resource nested under the employee's route.
 * Every action first confirms through the employee business object that the employee exists, then
 * hands the work to the driver-license business object. The two reads parse the request into a
 * FilterDtoQuery and return 400 with its validation errors; the list adds an EmployeeId criterion
 * to the filter. Writes require the body's EmployeeId to match the route, and Put creates or
 * updates depending on whether the license already belongs to that employee.
 */
using Autofac;
using Autofac.Integration.WebApi;
using HR.Rest.Core.Attributes;
using HR.Rest.Core.Base;
using HR.Rest.Core.Helpers;
using HR.Rest.Core.Security;
using Dorlevel.Framework.Core.DataAccess.Criteria;
using Dorlevel.Framework.Resource;
using Dorlevel.Framework.Utils.Extensions;
using Dorlevel.HR.Business.Interfaces.Employee;
using Dorlevel.HR.DTO.Employee;
using Dorlevel.HR.Lib;
using Dorlevel.HR.Resource;
using Ploeh.Hyprlinkr;
using System;
using System.Net;
using System.Web.Http;
using System.Web.Http.Description;

namespace HR.Rest.WebApi.Controllers.v1.Employee
{
    /// <summary>
    /// Both class attributes apply to every action, so each route carries the employee id and goes
    /// through the same SsoLicenseAuthorize check for the HRPersonel module.
    /// </summary>
    [RoutePrefix("api/v1/employees/{employeeId:int}/driver_licenses")]
    [SsoLicenseAuthorizeAttribute(SsoModule.HRPersonel)]
    public class EmployeeDriverLicenseController : BaseApiController
    {
        private readonly IEmployeeDriverLicenseBusiness _business;
        private readonly IEmployeeBusiness _employeeBusiness;

        public EmployeeDriverLicenseController(IEmployeeDriverLicenseBusiness business, IEmployeeBusiness employeeBusiness)
        {
            _business = business;
            _employeeBusiness = employeeBusiness;
        }

        [Route("{id:int}")]
        [ResponseType(typeof(EmployeeDriverLicenseDTO))]
        public IHttpActionResult Get(int employeeId, int id)
        {
            // The query string is parsed first, so a malformed filter gets 400 even when the
            // employee does not exist.
            FilterDtoQuery query = FilterDtoQueryBuilder.Build(this.Request, "employeeId", "id");
            if (query.HasError())
                return Content(HttpStatusCode.BadRequest, query.ValidationErrors);


            // A missing employee gets a 404 with a message, while a missing license gets a bare
            // 404, so a caller can tell the two apart.
            if (!_employeeBusiness.IsExists(employeeId))
                return Content(HttpStatusCode.NotFound, $"Employee#{employeeId} not found.");


            var item = _business.GetByIdFromEmployee(employeeId, id,query.GetExpandableFilter());

            // When the query names fields, InjectFrom is given that field list to build the
            // response DTO; otherwise the whole item is returned.
            return !item.NotAssigned() ? Ok(query.HasFields() ? item.InjectFrom<EmployeeDriverLicenseDTO>(item,query.Filter.Fields) : item) : (IHttpActionResult)NotFound();

        }

        [Route("")]
        [ResponseType(typeof(HR.Rest.Core.Models.Common.PagedResult<EmployeeDriverLicenseDTO>))]
        public IHttpActionResult Get(int employeeId)
        {
            FilterDtoQuery query = FilterDtoQueryBuilder.Build(this.Request, "employeeId");
            if (query.HasError())
                return Content(HttpStatusCode.BadRequest, query.ValidationErrors);


            if (!_employeeBusiness.IsExists(employeeId))
                return Content(HttpStatusCode.NotFound, $"Employee#{employeeId} not found.");


            // The employee restriction is added on both branches. With no client criteria it
            // becomes the whole criteria; otherwise it is joined to them with &. For employee 5
            // and a client filter F, the page is fetched with F & (EmployeeId EQ 5).
            if (query.Filter.Criteria.NotAssigned())
            {
                query.Filter.Criteria = new NCriteria("EmployeeId", NCrType.EQ, employeeId);
            }
            else
            {
                query.Filter.Criteria &= new NCriteria("EmployeeId", NCrType.EQ, employeeId);
            }

            var pagedResult = _business.GetPageOf(query.Filter);
            var result = FilterDtoQueryBuilder.GetPagedResult(query, pagedResult);
            return Ok(result);
        }

        [Route("")]
        public IHttpActionResult Post(int employeeId, EmployeeDriverLicenseDTO employeeDriverLicense)
        {
            // The mismatch check runs before the existence check, so it gives 400 even for an
            // unknown employee.
            if (!employeeId.Equals(employeeDriverLicense.EmployeeId)) return BadRequest();
            if (!_employeeBusiness.IsExists(employeeId))
                return Content(HttpStatusCode.NotFound, $"Employee#{employeeId} not found.");
           

            // The generated key is written back into the DTO so the 201 body and the Location link
            // both carry it. The link is built from the single-item Get, so for employee 5 and new
            // id 12 it points at license 12 under employee 5.
            var id = _business.CreateAndGetId(employeeDriverLicense);
            employeeDriverLicense.Id = id;

            return Created(Url.GetLink<EmployeeDriverLicenseController>(a => a.Get(employeeId, id)), employeeDriverLicense);
        }

        [Route("{id:int}")]
        public IHttpActionResult Put(int employeeId, int id, [System.Web.Http.FromBody] EmployeeDriverLicenseDTO employeeDriverLicense)
        {
            if (!employeeId.Equals(employeeDriverLicense.EmployeeId)) return BadRequest();
            // A body Id of 0 counts as unset; any other value must equal the route id.
            if (employeeDriverLicense.Id != 0 && !id.Equals(employeeDriverLicense.Id)) return BadRequest();

            if (!_employeeBusiness.IsExists(employeeId))
                return Content(HttpStatusCode.NotFound, $"Employee#{employeeId} not found.");

            // If the license belongs to this employee, the route id becomes the key passed to
            // CreateOrUpdateAndGetId. Otherwise the body Id is left as sent, which the check above
            // limits to 0 or the route id.
            var exists = _business.IsExistsByEmployee(employeeId, id);
            if (exists)
                employeeDriverLicense.Id = id;

            var newId = _business.CreateOrUpdateAndGetId(employeeDriverLicense);
            employeeDriverLicense.Id = newId;

            // A new record answers 201 with a link to newId; an existing one answers 200 with no
            // body.
            return !exists ? Created(Url.GetLink<EmployeeDriverLicenseController>(a => a.Get(employeeId, newId)), employeeDriverLicense) : (IHttpActionResult)Ok();
        }

        [Route("{id:int}")]
        public IHttpActionResult Patch(int employeeId, int id, [System.Web.Http.FromBody] EmployeeDriverLicenseDTO employeeDriverLicense)
        {
            if (!employeeId.Equals(employeeDriverLicense.EmployeeId)) return BadRequest();
            if (employeeDriverLicense.Id != 0 && !id.Equals(employeeDriverLicense.Id)) return BadRequest();

            if (!_employeeBusiness.IsExists(employeeId))
                return Content(HttpStatusCode.NotFound, $"Employee#{employeeId} not found.");

            // Ownership is checked before PartialUpdate, which receives the route id rather than
            // the body's Id.
            if (!_business.IsExistsByEmployee(employeeId, id)) return NotFound();

            _business.PartialUpdate(id, employeeDriverLicense);

            return Ok();
        }

        [Route("{id:int}")]
        public IHttpActionResult Delete(int employeeId, int id)
        {
            if (!_employeeBusiness.IsExists(employeeId))
                return Content(HttpStatusCode.NotFound, $"Employee#{employeeId} not found.");

            if (!_business.IsExistsByEmployee(employeeId, id)) return NotFound();

            // DeleteById takes only the license id, so the employee scope rests on the ownership
            // check above. Success returns 204 with no body.
            _business.DeleteById(id);

            return StatusCode(HttpStatusCode.NoContent);
        }
    }
}
