/*
 * Serves an employee's personal details by the employee id in the route. GET and PATCH follow the
 * same steps as the other per-employee controllers and delegate to
 * IEmployeePersonalDetailBusiness. GET filters and optionally trims by field. PATCH validates the
 * body id against the route and checks existence before a partial update. Every action requires
 * the HR module license.
 */
#region

using System;
using System.Net;
using System.Web.Http;
using System.Web.Http.Description;
using HR.Rest.Core.Attributes;
using HR.Rest.Core.Base;
using HR.Rest.Core.Exceptions;
using HR.Rest.Core.Helpers;
using HR.Rest.Core.Security;
using Dorlevel.HR.Business.Interfaces.Employee;
using Dorlevel.HR.DTO.Employee;
using Dorlevel.HR.Lib;
using Dorlevel.Framework.Utils.Extensions;

#endregion

namespace HR.Rest.WebApi.Controllers.v1.Employee
{
    [SsoLicenseAuthorize(SsoModule.HR)]
    [RoutePrefix("api/v1/employees/{employeeId:int}/personal_detail")]
    public class EmployeePersonalDetailController : BaseApiController
    {
        private readonly IEmployeePersonalDetailBusiness _business;

        public EmployeePersonalDetailController(IEmployeePersonalDetailBusiness business)
        {
            _business = business;
        }

        [Route("")]
        [ResponseType(typeof(EmployeePersonalDetailDTO))]
        public IHttpActionResult Get(int employeeId)
        {
            // The query string is parsed into a filter, and its errors decide the 400 response
            // below.
            var filterDtoQuery = FilterDtoQueryBuilder.Build(Request, "employeeId");

            if (filterDtoQuery.HasError())
            {
                return Content(HttpStatusCode.BadRequest, filterDtoQuery.ValidationErrors);
            }

            var entity = _business.GetById(employeeId, filterDtoQuery.GetExpandableFilter());

            // A record that NotAssigned flags gives 404. Requested fields are passed with the
            // entity to InjectFrom, and the untouched DTO is returned when no fields are named.
            return entity.NotAssigned() ? (IHttpActionResult) NotFound() : Ok(filterDtoQuery.HasFields() ? entity.InjectFrom(entity, filterDtoQuery.Filter.Fields) : entity);
        }

        [Route("")]
        public IHttpActionResult Patch(int employeeId, [FromBody]EmployeePersonalDetailDTO personalDetail)
        {
            // Only a nonzero body EmployeeId that differs from the route is rejected. Route 8 with
            // body 0 continues to the existence check.
            if (personalDetail.EmployeeId != 0 && !employeeId.Equals(personalDetail.EmployeeId))
            {
                return BadRequest();
            }

            if (!_business.IsExists(employeeId))
            {
                return NotFound();
            }

            // Reached only for an existing employee whose body id was 0 or matched the route.
            _business.PartialUpdate(employeeId, personalDetail);

            return Ok();
        }
    }
}
