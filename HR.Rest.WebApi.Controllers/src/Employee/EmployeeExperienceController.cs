/*
 * Serves one employee's work-experience records as a nested REST resource, with actions to read
 * one record or a page, create, replace, partially update and delete. Each action first checks the
 * request against the route. It then asks the employee business service whether the parent
 * employee exists, and only after that calls the experience business service. A missing employee
 * gets 404 with a message naming its id, while a missing experience gets a bare 404. Actions that
 * take a body require its EmployeeID to equal the route's employeeId.
 */
using System.Net;
using System.Web.Http;
using System.Web.Http.Description;
using HR.Rest.Core.Attributes;
using HR.Rest.Core.Base;
using HR.Rest.Core.Helpers;
using HR.Rest.Core.Models.Common;
using HR.Rest.Core.Security;
using Dorlevel.HR.Business.Interfaces.Employee;
using Dorlevel.HR.DTO.Employee;
using Dorlevel.HR.Lib;
using Dorlevel.Framework.Core.DataAccess.Criteria;
using Dorlevel.Framework.Utils.Extensions;
using Ploeh.Hyprlinkr;
using System.Linq.Expressions;

namespace HR.Rest.WebApi.Controllers.v1.Employee
{
    [SsoLicenseAuthorize(SsoModule.Employee)]
    [RoutePrefix("api/v1/employees/{employeeId:int}/experiences")]
    public class EmployeeExperienceController : BaseApiController
    {
        private readonly IEmployeeExperienceBusiness _business;

        private readonly IEmployeeBusiness _employeeBusiness;

        public EmployeeExperienceController(IEmployeeExperienceBusiness business, IEmployeeBusiness employeeBusiness)
        {
            _business = business;
            _employeeBusiness = employeeBusiness;
        }

        [Route("{id:int}")]
        [ResponseType(typeof (EmployeeExperienceDTO))]
        public IHttpActionResult Get(int employeeId, int id)
        {
            // The query string is validated before the employee lookup, so a malformed filter
            // yields 400 even when the employee does not exist.
            FilterDtoQuery filterDtoQuery = FilterDtoQueryBuilder.Build(Request, "employeeId", "id");
            if (filterDtoQuery.HasError())
            {
                return Content(HttpStatusCode.BadRequest, filterDtoQuery.ValidationErrors);
            }

            if (!_employeeBusiness.IsExists(employeeId))
            {
                return Content(HttpStatusCode.NotFound, $"Employee#{employeeId} not found.");
            }

            // If the query named specific fields, only those are copied into the returned DTO;
            // otherwise the whole record is sent.
            var result = _business.GetByIdFromEmployee(employeeId, id, filterDtoQuery.GetExpandableFilter());

            return result.NotAssigned()
                ? (IHttpActionResult) NotFound()
                : Ok(filterDtoQuery.HasFields() ? result.InjectFrom(result, filterDtoQuery.Filter.Fields) : result);
        }

        [ResponseType(typeof(PagedResult<EmployeeExperienceDTO>))]
        [Route("")]
        public IHttpActionResult Get(int employeeId)
        {
            FilterDtoQuery filterDtoQuery = FilterDtoQueryBuilder.Build(Request, "employeeId");
            if (filterDtoQuery.HasError())
            {
                return Content(HttpStatusCode.BadRequest, filterDtoQuery.ValidationErrors);
            }

            if (!_employeeBusiness.IsExists(employeeId))
            {
                return Content(HttpStatusCode.NotFound, $"Employee#{employeeId} not found.");
            }

            // The employee condition is applied in both branches. It stands alone when the client
            // gave no criteria and is ANDed onto theirs otherwise, so a client criterion cannot
            // widen the page beyond the route's employee.
            if (filterDtoQuery.Filter.Criteria.NotAssigned())
            {
                filterDtoQuery.Filter.Criteria = new NCriteria("EmployeeID",
                    NCrType.Equal,
                    employeeId);
            }
            else
            {
                filterDtoQuery.Filter.Criteria &= new NCriteria("EmployeeID",
                    NCrType.Equal,
                    employeeId);
            }

            var list = _business.GetPageOf(filterDtoQuery.Filter);
            PagedResult<EmployeeExperienceDTO> returnValue = FilterDtoQueryBuilder.GetPagedResult(filterDtoQuery, list);

            return Ok(returnValue);
        }

        [Route("")]
        public IHttpActionResult Post(int employeeId, EmployeeExperienceDTO employeeExperience)
        {
            // A body whose EmployeeID differs from the route gets 400 with no message; for
            // example, route 5 with body EmployeeID 7 is rejected.
            if (!employeeId.Equals(employeeExperience.EmployeeID))
            {
                return BadRequest();
            }

            if (!_employeeBusiness.IsExists(employeeId))
            {
                return Content(HttpStatusCode.NotFound, $"Employee#{employeeId} not found.");
            }

            int id = _business.CreateAndGetId(employeeExperience);
            // The generated id is written back so the 201 body carries it, and the Location link
            // is built from the same id through the single-record Get route.
            employeeExperience.ExperienceID = id;

            return Created(
                Url.GetLink<EmployeeExperienceController>(a => a.Get(employeeId, id)), employeeExperience);


        }

        [Route("{id:int}")]
        public IHttpActionResult Put(int employeeId, int id,[FromBody]EmployeeExperienceDTO employeeExperience)
        {
            if (!employeeId.Equals(employeeExperience.EmployeeID))
            {
                return BadRequest();
            }

            // An ExperienceID of 0 means the body names no record; any other value must equal the
            // route id. For example, with route id 12, a body value of 0 or 12 passes and 13 gets
            // 400.
            if (employeeExperience.ExperienceID != 0 && !id.Equals(employeeExperience.ExperienceID))
            {
                return BadRequest();
            }

            if (!_employeeBusiness.IsExists(employeeId))
            {
                return Content(HttpStatusCode.NotFound, $"Employee#{employeeId} not found.");
            }

            bool isExisted = _business.IsExistsByEmployee(employeeId, id);

            // When the record is not found for this employee, the id is reset to 0 and the
            // response treats the save as a creation. The stored id then comes back as newId,
            // which the 201 Location uses and which may differ from the route id. An existing
            // record answers 200 with no body.
            if (!isExisted)
            {
                employeeExperience.ExperienceID = 0;
            }
            else
            {
                employeeExperience.ExperienceID = id;
            }

            int newId = _business.CreateOrUpdateAndGetId(employeeExperience);
            employeeExperience.ExperienceID = newId;

            return isExisted
                ? Ok()
                : Created(
                    Url.GetLink<EmployeeExperienceController>(a => a.Get(employeeId, newId)), employeeExperience);
        }

        [Route("{id:int}")]
        public IHttpActionResult Patch(int employeeId, int id, [FromBody] EmployeeExperienceDTO employeeExperience)
        {
            if (!employeeId.Equals(employeeExperience.EmployeeID))
            {
                return BadRequest();
            }

            if (employeeExperience.ExperienceID != 0 && !id.Equals(employeeExperience.ExperienceID))
            {
                return BadRequest();
            }

            if (!_employeeBusiness.IsExists(employeeId))
            {
                return Content(HttpStatusCode.NotFound, $"Employee#{employeeId} not found.");
            }

            if (!_business.IsExistsByEmployee(employeeId, id))
            {
                return NotFound();
            }

            // The route id is passed rather than the body's ExperienceID, which may still be 0
            // after the check above.
            _business.PartialUpdate(id, employeeExperience);

            return Ok();
        }

        [Route("{id:int}")]
        public IHttpActionResult Delete(int employeeId, int id)
        {
            if (!_employeeBusiness.IsExists(employeeId))
            {
                return Content(HttpStatusCode.NotFound, $"Employee#{employeeId} not found.");
            }

            // Existence is checked with both ids, but the delete uses the record id alone, so this
            // check is what keeps an id outside this employee from being removed. Success returns
            // 204 with no body.
            if (!_business.IsExistsByEmployee(employeeId, id))
            {
                return NotFound();
            }

            _business.DeleteById(id);

            return StatusCode(HttpStatusCode.NoContent);
        }
    }
}
