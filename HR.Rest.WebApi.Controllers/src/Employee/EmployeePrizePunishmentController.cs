/*
 * Serves one employee's prize and punishment records under the employees route, with read (single
 * or paged), create, replace, partial update and delete actions. Every action checks through the
 * employee business service that the route's employee exists before touching the prize-punishment
 * business service. When that employee is missing, the answer is a 404 message with its id. When
 * the record itself is missing, the answer is a plain 404. Body-carrying actions reject a body
 * whose EmployeeId differs from the route, and PUT and PATCH also reject a nonzero
 * EmployeePrizePunishmentId that differs from the route id.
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
    [RoutePrefix("api/v1/employees/{employeeId:int}/prize_punishments")]
    public class EmployeePrizePunishmentController: BaseApiController
    {
        private readonly IEmployeePrizePunishmentBusiness _business;

        private readonly IEmployeeBusiness _employeeBusiness;

        public EmployeePrizePunishmentController(IEmployeePrizePunishmentBusiness business, IEmployeeBusiness employeeBusiness)
        {
            _business = business;
            _employeeBusiness = employeeBusiness;
        }

        [Route("{id:int}")]
        [ResponseType(typeof (EmployeePrizePunishmentDTO))]
        public IHttpActionResult Get(int employeeId, int id)
        {
            // Filter errors are reported as 400 with the validation messages before the employee
            // is looked up.
            FilterDtoQuery filterDtoQuery = FilterDtoQueryBuilder.Build(Request, "employeeId", "id");
            if (filterDtoQuery.HasError())
            {
                return Content(HttpStatusCode.BadRequest, filterDtoQuery.ValidationErrors);
            }

            if (!_employeeBusiness.IsExists(employeeId))
            {
                return Content(HttpStatusCode.NotFound, $"Employee#{employeeId} not found.");
            }

            // The lookup takes both the employee id and the record id. A null result becomes 404;
            // otherwise requested fields, if any, are projected onto the DTO.
            var result = _business.GetByIdFromEmployee(employeeId, id, filterDtoQuery.GetExpandableFilter());

            return result.NotAssigned()
                ? (IHttpActionResult) NotFound()
                : Ok(filterDtoQuery.HasFields() ? result.InjectFrom(result, filterDtoQuery.Filter.Fields) : result);
        }

        [ResponseType(typeof(PagedResult<EmployeePrizePunishmentDTO>))]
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

            // The criterion names the field "EmployeeId" and equals the route value. If the client
            // sent no criteria it is used alone; otherwise it is ANDed on, so paging and filters
            // only ever apply within this employee's records.
            if (filterDtoQuery.Filter.Criteria.NotAssigned())
            {
                filterDtoQuery.Filter.Criteria = new NCriteria("EmployeeId",
                    NCrType.Equal,
                    employeeId);
            }
            else
            {
                filterDtoQuery.Filter.Criteria &= new NCriteria("EmployeeId",
                    NCrType.Equal,
                    employeeId);
            }

            // The page from the business layer and the original query are both handed to
            // GetPagedResult to build the returned wrapper.
            var list = _business.GetPageOf(filterDtoQuery.Filter);
            PagedResult<EmployeePrizePunishmentDTO> returnValue = FilterDtoQueryBuilder.GetPagedResult(filterDtoQuery, list);

            return Ok(returnValue);
        }

        [Route("")]
        public IHttpActionResult Post(int employeeId, EmployeePrizePunishmentDTO employeePrizePunishment)
        {
            // Example: a POST to employee 8 with a body whose EmployeeId is 9 gets 400 and nothing
            // is created.
            if (!employeeId.Equals(employeePrizePunishment.EmployeeId))
            {
                return BadRequest();
            }

            if (!_employeeBusiness.IsExists(employeeId))
            {
                return Content(HttpStatusCode.NotFound, $"Employee#{employeeId} not found.");
            }

            // The new id is copied into the DTO so the 201 response shows it, and the Location
            // link is generated from the Get(employeeId, id) action.
            int id = _business.CreateAndGetId(employeePrizePunishment);
            employeePrizePunishment.EmployeePrizePunishmentId = id;

            return Created(
                Url.GetLink<EmployeePrizePunishmentController>(a => a.Get(employeeId, id)), employeePrizePunishment);


        }

        [Route("{id:int}")]
        public IHttpActionResult Put(int employeeId, int id, [FromBody]EmployeePrizePunishmentDTO employeePrizePunishment)
        {
            if (!employeeId.Equals(employeePrizePunishment.EmployeeId))
            {
                return BadRequest();
            }

            // Zero is accepted as "no id in the body"; a nonzero id must match the route. For
            // example, route 30 accepts 0 or 30 and rejects 31.
            if (employeePrizePunishment.EmployeePrizePunishmentId != 0 && !id.Equals(employeePrizePunishment.EmployeePrizePunishmentId))
            {
                return BadRequest();
            }

            if (!_employeeBusiness.IsExists(employeeId))
            {
                return Content(HttpStatusCode.NotFound, $"Employee#{employeeId} not found.");
            }

            bool isExisted = _business.IsExistsByEmployee(employeeId, id);

            // The id is forced to 0 for a record not found under this employee and to the route id
            // for one that is found, so the body's own id never decides between creating and
            // updating.
            if (!isExisted)
            {
                employeePrizePunishment.EmployeePrizePunishmentId = 0;
            }
            else
            {
                employeePrizePunishment.EmployeePrizePunishmentId = id;
            }

            int newId = _business.CreateOrUpdateAndGetId(employeePrizePunishment);
            employeePrizePunishment.EmployeePrizePunishmentId = newId;

            // An update answers 200 without a body; a creation answers 201 with the DTO and a link
            // built from newId, which is the stored id and not necessarily the route id.
            return isExisted
                ? Ok()
                : Created(
                    Url.GetLink<EmployeePrizePunishmentController>(a => a.Get(employeeId, newId)), employeePrizePunishment);
        }

        [Route("{id:int}")]
        public IHttpActionResult Patch(int employeeId, int id, [FromBody] EmployeePrizePunishmentDTO employeePrizePunishment)
        {
            if (!employeeId.Equals(employeePrizePunishment.EmployeeId))
            {
                return BadRequest();
            }

            if (employeePrizePunishment.EmployeePrizePunishmentId != 0 && !id.Equals(employeePrizePunishment.EmployeePrizePunishmentId))
            {
                return BadRequest();
            }

            if (!_employeeBusiness.IsExists(employeeId))
            {
                return Content(HttpStatusCode.NotFound, $"Employee#{employeeId} not found.");
            }

            // PATCH never creates: a record not found for this employee gets 404, unlike PUT.
            if (!_business.IsExistsByEmployee(employeeId, id))
            {
                return NotFound();
            }

            // The route id identifies the record; the body's EmployeePrizePunishmentId is not used
            // here.
            _business.PartialUpdate(id, employeePrizePunishment);

            return Ok();
        }

        [Route("{id:int}")]
        public IHttpActionResult Delete(int employeeId, int id)
        {
            if (!_employeeBusiness.IsExists(employeeId))
            {
                return Content(HttpStatusCode.NotFound, $"Employee#{employeeId} not found.");
            }

            // The combined check runs first because DeleteById receives only the record id. A
            // found record is deleted and the answer is 204.
            if (!_business.IsExistsByEmployee(employeeId, id))
            {
                return NotFound();
            }

            _business.DeleteById(id);

            return StatusCode(HttpStatusCode.NoContent);
        }
    }
}
