/*
 * Serves an employee's relatives as a resource nested under the employee's route. Each action
 * checks that the employee exists before delegating to the relative business object. Reads parse a
 * FilterDtoQuery and return 400 on validation errors, and the list adds an EmployeeId criterion to
 * the filter. Post also refuses a relative type the employee already has and answers 400 with a
 * translated warning. The record key is RelativeId, and Put clears it to 0 when the relative is
 * not found under the employee, before calling CreateOrUpdateAndGetId.
 */
using Autofac;
using Autofac.Integration.WebApi;
using HR.Rest.Core.Attributes;
using HR.Rest.Core.Base;
using HR.Rest.Core.Helpers;
using HR.Rest.Core.Models.Common;
using HR.Rest.Core.Security;
using HR.Rest.Validators.Employee;
using Dorlevel.Framework.Core.DataAccess.Criteria;
using Dorlevel.Framework.DTO;
using Dorlevel.Framework.Resource;
using Dorlevel.Framework.Utils.Extensions;
using Dorlevel.HR.Business;
using Dorlevel.HR.Business.Interfaces.Employee;
using Dorlevel.HR.DTO.Employee;
using Dorlevel.HR.DTO.Tables;
using Dorlevel.HR.Entity;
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
    /// The class attributes apply to every action, so each route carries the employee id and passes
    /// the SsoLicenseAuthorize check for the HRPersonel module.
    /// </summary>
    [RoutePrefix("api/v1/employees/{employeeId:int}/relatives")]
    [SsoLicenseAuthorizeAttribute(SsoModule.HRPersonel)]
    public class EmployeeRelativeController : BaseApiController
    {
        private readonly IEmployeeRelativeBusiness _business;
        private readonly IEmployeeBusiness _employeeBusiness;
        public EmployeeRelativeController(IEmployeeRelativeBusiness business, IEmployeeBusiness employeeBusiness)
        {
            _business = business;
            _employeeBusiness = employeeBusiness;
        }

        [Route("{id:int}")]
        [ResponseType(typeof(EmployeeRelativeDTO))]
        public IHttpActionResult Get(int employeeId, int id)
        {
            // Parsing comes before the employee lookup, so a malformed query gets 400 even for an
            // unknown employee.
            FilterDtoQuery query = FilterDtoQueryBuilder.Build(this.Request, "employeeId", "id");
            if (query.HasError())
                return Content(HttpStatusCode.BadRequest, query.ValidationErrors);


            // An unknown employee gets a 404 with a message; an unknown relative below gets a bare
            // 404.
            if (!_employeeBusiness.IsExists(employeeId))
                return Content(HttpStatusCode.NotFound, $"Employee#{employeeId} not found.");


            var item = _business.GetByIdFromEmployee(employeeId, id,query.GetExpandableFilter());

            // Requested fields are handed to InjectFrom to shape the response; without them the
            // full item is returned.
            return !item.NotAssigned() ? Ok(query.HasFields() ? item.InjectFrom<EmployeeRelativeDTO>(item,query.Filter.Fields) : item) : (IHttpActionResult)NotFound();

        }

        [Route("")]
        [ResponseType(typeof(PagedResult<EmployeeRelativeDTO>))]
        public IHttpActionResult Get(int employeeId)
        {
            FilterDtoQuery query = FilterDtoQueryBuilder.Build(this.Request, "employeeId");
            if (query.HasError())
                return Content(HttpStatusCode.BadRequest, query.ValidationErrors);


            if (!_employeeBusiness.IsExists(employeeId))
                return Content(HttpStatusCode.NotFound, $"Employee#{employeeId} not found.");


            // The employee restriction is applied on both branches. With no client criteria it is
            // the whole criteria; otherwise it is joined to the client's criteria with &. For
            // employee 5 and a client filter F, the page uses F & (EmployeeId EQ 5).
            if (query.Filter.Criteria.NotAssigned())
            {
                query.Filter.Criteria = new NCriteria("EmployeeId", NCrType.EQ, employeeId);
            }
            else
            {
                query.Filter.Criteria &= new NCriteria("EmployeeId", NCrType.EQ, employeeId);
            }

            // GetPagedResult combines the business page with the parsed query into the PagedResult
            // returned to the client.
            var pagedResult = _business.GetPageOf(query.Filter);
            var result = FilterDtoQueryBuilder.GetPagedResult(query, pagedResult);
            return Ok(result);
        }

        [Route("")]
        public IHttpActionResult Post(int employeeId, EmployeeRelativeDTO employeeRelative)
        {
            // The route and body must name the same employee. This runs before the existence
            // check, so a mismatch gives 400 regardless.
            if (!employeeId.Equals(employeeRelative.EmployeeId)) return BadRequest();
            if (!_employeeBusiness.IsExists(employeeId))
                return Content(HttpStatusCode.NotFound, $"Employee#{employeeId} not found.");
           
            // yakınlık türü unique olmalı "Baba" ve "Anne" kaydı bir çalışana iki kez eklenemez.
            if (_business.IsExistRelativeType(employeeId, (int)employeeRelative.RelativeType))
                return BadRequest(NLanguageResource.Translate(LangEmployee.RelativeTypeUniqueWarning));

            // This is reached only after the relative-type check passes. The new key goes into
            // RelativeId so the 201 body and the Location link from the single-item Get both carry
            // it.
            var id = _business.CreateAndGetId(employeeRelative);
            employeeRelative.RelativeId = id;

            return Created(Url.GetLink<EmployeeRelativeController>(a => a.Get(employeeId, id)), employeeRelative);
        }

        [Route("{id:int}")]
        public IHttpActionResult Put(int employeeId, int id, [System.Web.Http.FromBody] EmployeeRelativeDTO employeeRelative)
        {
            if (!employeeId.Equals(employeeRelative.EmployeeId)) return BadRequest();
            // A RelativeId of 0 means unset; any other value must equal the route id.
            if (employeeRelative.RelativeId != 0 && !id.Equals(employeeRelative.RelativeId)) return BadRequest();

            if (!_employeeBusiness.IsExists(employeeId))
                return Content(HttpStatusCode.NotFound, $"Employee#{employeeId} not found.");

            var exists = _business.IsExistsByEmployee(employeeId, id);
            // The key is taken from the route only when the relative is found under this employee,
            // and any body value is discarded otherwise. For example, PUT on relative 9 of
            // employee 5, with RelativeId 9 in the body but relative 9 not found under employee 5,
            // goes to CreateOrUpdateAndGetId with RelativeId 0 and answers 201 with the returned
            // id. Unlike Post, Put makes no relative-type check.
            employeeRelative.RelativeId = exists ? id : 0;

            var newId = _business.CreateOrUpdateAndGetId(employeeRelative);
            employeeRelative.RelativeId = newId;

            // A record that did not exist gets 201 with a link to newId; an existing one gets 200
            // with no body.
            return !exists ? Created(Url.GetLink<EmployeeRelativeController>(a => a.Get(employeeId, newId)), employeeRelative) : (IHttpActionResult)Ok();
        }

        [Route("{id:int}")]
        public IHttpActionResult Patch(int employeeId, int id, [System.Web.Http.FromBody] EmployeeRelativeDTO employeeRelative)
        {
            if (!employeeId.Equals(employeeRelative.EmployeeId)) return BadRequest();
            if (employeeRelative.RelativeId != 0 && !id.Equals(employeeRelative.RelativeId)) return BadRequest();

            if (!_employeeBusiness.IsExists(employeeId))
                return Content(HttpStatusCode.NotFound, $"Employee#{employeeId} not found.");

            // The relative must belong to this employee before PartialUpdate runs with the route
            // id.
            if (!_business.IsExistsByEmployee(employeeId, id)) return NotFound();

            _business.PartialUpdate(id, employeeRelative);

            return Ok();
        }

        [Route("{id:int}")]
        public IHttpActionResult Delete(int employeeId, int id)
        {
            if (!_employeeBusiness.IsExists(employeeId))
                return Content(HttpStatusCode.NotFound, $"Employee#{employeeId} not found.");

            // DeleteById receives only the relative id, so this ownership check is what scopes the
            // delete to the employee.
            if (!_business.IsExistsByEmployee(employeeId, id)) return NotFound();

            _business.DeleteById(id);

            // Success answers 204 with no body.
            return StatusCode(HttpStatusCode.NoContent);
        }
    }
}
