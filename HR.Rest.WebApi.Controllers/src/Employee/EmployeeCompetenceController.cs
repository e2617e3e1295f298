/*
 * Exposes REST endpoints for the competence records of one employee under
 * api/v1/employees/{employeeId}/competences. Each action first confirms through the employee
 * business service that the employee exists, answering 404 with a message if not, and then hands
 * the work to the competence business service. Read actions parse the request's query into a
 * filter with FilterDtoQueryBuilder and return its validation errors as 400. Write actions require
 * the body's EmployeeId to match the route. Single-record writes and deletes check the record with
 * IsExistsByEmployee, so an id is acted on only under the route's employee.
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
using Dorlevel.HR.Lib;
using ObreVio.Objects.Domain.Employee;

namespace HR.Rest.WebApi.Controllers.v1.Employee
{
    /// <summary>
    /// Every action in this controller is gated by this attribute with the COMPETENCE module.
    /// </summary>
    [SsoLicenseAuthorize(SsoModule.COMPETENCE)]
    [RoutePrefix("api/v1/employees/{employeeId:int}/competences")]
    public class EmployeeCompetenceController : BaseApiController
    {
        #region [Read properties]

        /// <summary>
        /// Competence business service; its employee-scoped calls take both the employee id and the
        /// record id.
        /// </summary>
        private readonly IEmployeeCompetenceBusiness _business;
        /// <summary>
        /// Used here only to check that the route's employee exists.
        /// </summary>
        private readonly IEmployeeBusiness _employeeBusiness;

        public EmployeeCompetenceController(IEmployeeCompetenceBusiness business, IEmployeeBusiness employeeBusiness)
        {
            _business = business;
            _employeeBusiness = employeeBusiness;
        }
        #endregion

        #region Public methods

        [Route("{id:int}")]
        [ResponseType(typeof(EmployeeCompetenceDTO))]
        public IHttpActionResult Get(int employeeId, int id)
        {
            var filterDtoQuery = FilterDtoQueryBuilder.Build(Request, "employeeId", "id");
            if (filterDtoQuery.HasError())
                return Content(HttpStatusCode.BadRequest, filterDtoQuery.ValidationErrors);
            if (!_employeeBusiness.IsExists(employeeId))
                return Content(HttpStatusCode.NotFound, $"Employee#{employeeId} not found.");
            // The lookup gets both ids and the expandable part of the parsed filter.
            var dto = _business.GetByIdFromEmployee(employeeId, id, filterDtoQuery.GetExpandableFilter());
            // A DTO that is NotAssigned gives 404; otherwise the response is 200, and when the
            // query names fields the DTO first goes through InjectFrom with those fields.
            return !dto.NotAssigned() ? Ok(filterDtoQuery.HasFields() ? dto.InjectFrom(dto, filterDtoQuery.Filter.Fields) : dto) : NotFound();
        }

        [ResponseType(typeof(Core.Models.Common.PagedResult<EmployeeCompetenceDTO>))]
        [Route("")]
        public IHttpActionResult Get(int employeeId)
        {
            var filterDtoQuery = FilterDtoQueryBuilder.Build(Request, "employeeId");
            if (filterDtoQuery.HasError())
                return Content(HttpStatusCode.BadRequest, filterDtoQuery.ValidationErrors);
            if (!_employeeBusiness.IsExists(employeeId))
                return Content(HttpStatusCode.NotFound, $"Employee#{employeeId} not found.");
            // Forces an EmployeeId equality onto the filter: it is set when the caller gave no
            // criteria and otherwise joined to theirs with &=, so the page holds only this
            // employee's records.
            if (filterDtoQuery.Filter.Criteria.NotAssigned())
                filterDtoQuery.Filter.Criteria = new NCriteria("EmployeeId", NCrType.Eq, employeeId);
            else
                filterDtoQuery.Filter.Criteria &= new NCriteria("EmployeeId", NCrType.Eq, employeeId);
            var companies = _business.GetPageOf(filterDtoQuery.Filter);
            // Combines the parsed query with the fetched page into the PagedResult returned as
            // 200.
            var result = FilterDtoQueryBuilder.GetPagedResult(filterDtoQuery, companies);
            return Ok(result);
        }

        [Route("")]
        public IHttpActionResult Post(int employeeId, EmployeeCompetenceDTO employeeCompetence)
        {
            // The body's EmployeeId must equal the route's, so posting to employees/5 with
            // EmployeeId 7 gives 400 before any lookup.
            if (!employeeId.Equals(employeeCompetence.EmployeeId))
                return BadRequest();
            if (!_employeeBusiness.IsExists(employeeId))
                return Content(HttpStatusCode.NotFound, $"Employee#{employeeId} not found.");
            var code = _business.CreateAndGetId(employeeCompetence);
            // The generated id is written back so that both the 201 body and the Location link
            // carry it; the link is built to the single-record Get.
            employeeCompetence.Id = code;
            return Created(Url.GetLink<EmployeeCompetenceController>(a => a.Get(employeeId, code)), employeeCompetence);
        }

        [Route("{id:int}")]
        public IHttpActionResult Put(int employeeId, int id, [FromBody] EmployeeCompetenceDTO employeeCompetence)
        {
            if (!employeeId.Equals(employeeCompetence.EmployeeId))
                return BadRequest();
            // A body Id of 0 is accepted and the route id governs; route id 12 with body Id 13
            // gives 400.
            if (employeeCompetence.Id != 0 && !id.Equals(employeeCompetence.Id))
                return BadRequest();
            if (!_employeeBusiness.IsExists(employeeId))
                return Content(HttpStatusCode.NotFound, $"Employee#{employeeId} not found.");
            // Existence is read before the write so the action can choose between 201 (new record)
            // and 200 (existing record). When the record exists, the route id is put into the body
            // so the write updates that record.
            var isExists = _business.IsExistsByEmployee(employeeId, id);
            if (isExists)
                employeeCompetence.Id = id;
            var newId = _business.CreateOrUpdateAndGetId(employeeCompetence);
            employeeCompetence.Id = newId;
            // Only a newly written record gets 201 with a link; an update answers 200 with no
            // body.
            return !isExists
                ? Created(Url.GetLink<EmployeeCompetenceController>(a => a.Get(employeeId, newId)), employeeCompetence)
                : Ok();
        }

        [Route("{id:int}")]
        public IHttpActionResult Patch(int employeeId, int id, [FromBody] EmployeeCompetenceDTO employeeCompetence)
        {
            if (!employeeId.Equals(employeeCompetence.EmployeeId))
                return BadRequest();
            if (employeeCompetence.Id != 0 && !id.Equals(employeeCompetence.Id))
                return BadRequest();
            if (!_employeeBusiness.IsExists(employeeId))
                return Content(HttpStatusCode.NotFound, $"Employee#{employeeId} not found.");
            // Unlike Put, Patch never creates a record: an id absent for this employee gives 404.
            if (!_business.IsExistsByEmployee(employeeId, id))
                return NotFound();
            _business.PartialUpdate(id, employeeCompetence);
            return Ok();
        }

        [Route("{id:int}")]
        public IHttpActionResult Delete(int employeeId, int id)
        {
            if (!_employeeBusiness.IsExists(employeeId))
                return Content(HttpStatusCode.NotFound, $"Employee#{employeeId} not found.");
            // DeleteById takes only the record id, so this employee-scoped check is what keeps the
            // delete within the route's employee.
            if (!_business.IsExistsByEmployee(employeeId, id))
                return NotFound();

            _business.DeleteById(id);
            return StatusCode(HttpStatusCode.NoContent);
        }

        #endregion
    }
}
