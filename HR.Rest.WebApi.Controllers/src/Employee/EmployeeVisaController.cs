/*
 * Exposes REST endpoints for the visa records of one employee under
 * api/v1/employees/{employeeId}/visas. Each action checks the query or body against the route,
 * confirms that the employee exists and then delegates to the visa business service. Reads and
 * paged lists return VisaDTO, and list filters are always narrowed to the route's employee.
 * Single-record writes and deletes first check that the visa exists under that employee.
 */
using System;
using System.Net;
using System.Web.Http;
using System.Web.Http.Description;
using HR.Rest.Core.Attributes;
using HR.Rest.Core.Base;
using HR.Rest.Core.Helpers;
using HR.Rest.Core.Security;
using Dorlevel.Framework.Core.DataAccess.Criteria;
using Dorlevel.Framework.Utils.Extensions;
using Dorlevel.HR.Business.Interfaces.Employee;
using Dorlevel.HR.DTO.Employee;
using Ploeh.Hyprlinkr;
using Dorlevel.HR.DTO.General;
using Dorlevel.HR.Lib;

namespace HR.Rest.WebApi.Controllers.v1.Employee
{
    /// <summary>
    /// Visa endpoints sit behind the same COMPETENCE license module check.
    /// </summary>
    [SsoLicenseAuthorize(SsoModule.COMPETENCE)]
    [RoutePrefix("api/v1/employees/{employeeId:int}/visas")]
    public class EmployeeVisaController : BaseApiController
    {
        #region [Read properties]

        /// <summary>
        /// Visa business service; its employee-scoped calls take both the employee id and the visa
        /// id.
        /// </summary>
        private readonly IEmployeeVisaBusiness _business;
        private readonly IEmployeeBusiness _employeeBusiness;

        public EmployeeVisaController(IEmployeeVisaBusiness business, IEmployeeBusiness employeeBusiness)
        {
            _business = business;
            _employeeBusiness = employeeBusiness;
        }
        #endregion

        #region Public methods

        /// <summary>
        /// The route name GetEmployeeVisaByCode lets this action be targeted by name when links are
        /// built.
        /// </summary>
        [Route("{id:int}", Name = "GetEmployeeVisaByCode")]
        [ResponseType(typeof(VisaDTO))]
        public IHttpActionResult Get(int employeeId, int id)
        {
            var filterDtoQuery = FilterDtoQueryBuilder.Build(Request, "employeeId", "id");
            if (filterDtoQuery.HasError())
                return Content(HttpStatusCode.BadRequest, filterDtoQuery.ValidationErrors);
            if (!_employeeBusiness.IsExists(employeeId))
                return Content(HttpStatusCode.NotFound, $"Employee#{employeeId} not found.");
            var dto = _business.GetByIdFromEmployee(employeeId, id, filterDtoQuery.GetExpandableFilter());
            // Responds 404 when no visa is found for the pair of ids; otherwise it responds 200
            // with the DTO, trimmed through InjectFrom when fields were requested.
            return !dto.NotAssigned() ? Ok(filterDtoQuery.HasFields() ? dto.InjectFrom(dto, filterDtoQuery.Filter.Fields) : dto) : NotFound();
        }

        [ResponseType(typeof(Core.Models.Common.PagedResult<VisaDTO>))]
        [Route("")]
        public IHttpActionResult Get(int employeeId)
        {
            var filterDtoQuery = FilterDtoQueryBuilder.Build(Request, "employeeId");
            if (filterDtoQuery.HasError())
                return Content(HttpStatusCode.BadRequest, filterDtoQuery.ValidationErrors);
            if (!_employeeBusiness.IsExists(employeeId))
                return Content(HttpStatusCode.NotFound, $"Employee#{employeeId} not found.");
            // The EmployeeId condition is always applied, either as the only criteria or joined to
            // the caller's with &=, so the list holds only this employee's visas.
            if (filterDtoQuery.Filter.Criteria.NotAssigned())
                filterDtoQuery.Filter.Criteria = new NCriteria("EmployeeId", NCrType.Eq, employeeId);
            else
                filterDtoQuery.Filter.Criteria &= new NCriteria("EmployeeId", NCrType.Eq, employeeId);
            var companies = _business.GetPageOf(filterDtoQuery.Filter);
            var result = FilterDtoQueryBuilder.GetPagedResult(filterDtoQuery, companies);
            return Ok(result);
        }

        [Route("")]
        public IHttpActionResult Post(int employeeId, VisaDTO visa)
        {
            // This check runs before the employee lookup, so a mismatched EmployeeId gives 400
            // even for an unknown employee.
            if (!employeeId.Equals(visa.EmployeeId))
                return BadRequest();
            if (!_employeeBusiness.IsExists(employeeId))
                return Content(HttpStatusCode.NotFound, $"Employee#{employeeId} not found.");
            var code = _business.CreateAndGetId(visa);
            visa.Id = code;
            return Created(Url.GetLink<EmployeeVisaController>(a => a.Get(employeeId, code)), visa);
        }

        [Route("{id:int}")]
        public IHttpActionResult Put(int employeeId, int id, [FromBody] VisaDTO visa)
        {
            if (!employeeId.Equals(visa.EmployeeId))
                return BadRequest();
            // The body Id may be 0 or the route id; route id 4 with body Id 9 gives 400.
            if (visa.Id != 0 && !id.Equals(visa.Id))
                return BadRequest();
            if (!_employeeBusiness.IsExists(employeeId))
                return Content(HttpStatusCode.NotFound, $"Employee#{employeeId} not found.");
            var isExists = _business.IsExistsByEmployee(employeeId, id);
            // Id is set explicitly in both cases: the route id when the visa exists under this
            // employee and 0 otherwise, so a body carrying the route id for an absent visa reaches
            // the write with Id 0.
            visa.Id = isExists ? id : 0;
            var newCode = _business.CreateOrUpdateAndGetId(visa);
            visa.Id = newCode;
            // A new visa gets 201 with a link to its stored id; an update gets a bare 200.
            return !isExists
                ? Created(Url.GetLink<EmployeeVisaController>(a => a.Get(employeeId, newCode)), visa)
                : Ok();
        }

        [Route("{id:int}")]
        public IHttpActionResult Patch(int employeeId, int id, [FromBody] VisaDTO visa)
        {
            if (!employeeId.Equals(visa.EmployeeId))
                return BadRequest();
            if (visa.Id != 0 && !id.Equals(visa.Id))
                return BadRequest();
            if (!_employeeBusiness.IsExists(employeeId))
                return Content(HttpStatusCode.NotFound, $"Employee#{employeeId} not found.");
            // A visa absent under this employee gives 404, because Patch does not create.
            if (!_business.IsExistsByEmployee(employeeId, id))
                return NotFound();
            _business.PartialUpdate(id, visa);
            return Ok();
        }

        [Route("{id:int}")]
        public IHttpActionResult Delete(int employeeId, int id)
        {
            if (!_employeeBusiness.IsExists(employeeId))
                return Content(HttpStatusCode.NotFound, $"Employee#{employeeId} not found.");
            if (!_business.IsExistsByEmployee(employeeId, id))
                return NotFound();

            // DeleteById takes the bare id; the check above is what restricts it to this employee,
            // and success returns 204.
            _business.DeleteById(id);
            return StatusCode(HttpStatusCode.NoContent);
        }

        #endregion
    }
}
