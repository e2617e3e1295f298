/*
 * Serves GET and PATCH for a single employee's communication record under the
 * employees/{employeeId}/communication route, behind an SSO license check for the employee module.
 * Both actions swap a route id of 0 for the logged-in user's own employee id before calling the
 * injected business object. GET rejects invalid query filters with 400. It returns 404 when
 * NotAssigned reports the result as unset, and otherwise applies InjectFrom with the requested
 * fields when any were given. PATCH refuses a mismatched body id, then checks that the employee
 * exists before the partial update.
 */
using System.Net;
using System.Web.Http;
using System.Web.Http.Description;
using HR.Rest.Core.Attributes;
using HR.Rest.Core.Base;
using HR.Rest.Core.Security;
using Dorlevel.Framework.Utils.Extensions;
using Dorlevel.HR.Business.Interfaces.Employee;
using Dorlevel.HR.DTO.Employee;
using Dorlevel.HR.Lib;
using HR.Rest.Core.Helpers;

namespace HR.Rest.WebApi.Controllers.v1.Employee
{
	[SsoLicenseAuthorize(SsoModule.HREmployee)]
	[RoutePrefix("api/v1/employees/{employeeId:int}/communication")]
	public class EmployeeCommunicationController : BaseApiController
	{
        private readonly IEmployeeCommunicationBusiness _business;

		public EmployeeCommunicationController(IEmployeeCommunicationBusiness business)
		{
            _business = business;
		}

		[Route("")]
		[ResponseType(typeof(EmployeeCommuncationDTO))]
		public IHttpActionResult Get(int employeeId)
		{
			var queryBuilder = FilterDtoQueryBuilder.Build(Request, "employeeId");

			if (queryBuilder.HasError())
				return Content(HttpStatusCode.BadRequest, queryBuilder.ValidationErrors);

			// Route id 0 means the caller: GET employees/0/communication loads the record of
			// AuthInfo's employee.
			if (employeeId == 0)
			{
				employeeId = AuthInfo.LoginInfo.EmployeeId;
			}

			var response = _business.GetById(employeeId, queryBuilder.GetExpandableFilter());
			return response.NotAssigned()
				? (IHttpActionResult)NotFound()
				: Ok(queryBuilder.HasFields() ? response.InjectFrom(response, queryBuilder.Filter.Fields) : response);
		}

		[Route("")]
		public IHttpActionResult Patch(int employeeId, [FromBody]EmployeeCommuncationDTO communication)
		{
			if (employeeId == 0)
			{
				employeeId = AuthInfo.LoginInfo.EmployeeId;
			}

			// A body EmployeeId of 0 is accepted and the route id is used; only a non-zero value
			// that differs gives 400.
			if (communication.EmployeeId != 0 && !employeeId.Equals(communication.EmployeeId))
			{
				return BadRequest();
			}

			// Existence is checked first so that an unknown employee gives 404 instead of reaching
			// PartialUpdate.
			if (!_business.IsExists(employeeId))
			{
				return NotFound();
			}

			_business.PartialUpdate(employeeId, communication);

            return Ok();
		}
	}
}
