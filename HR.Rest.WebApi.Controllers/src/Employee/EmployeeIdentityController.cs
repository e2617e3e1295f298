/*
 * Mirrors the communication controller for an employee's identity data under the
 * employees/{employeeId}/identity route, with the same SSO license gate. GET validates filter
 * parameters, resolves id 0 to the logged-in employee and fetches through
 * IEmployeeIdentityBusiness with the expandable filter. It answers 404 for an unset result and
 * applies InjectFrom with any requested fields. PATCH resolves id 0 the same way, returns 400 when
 * the body names a different non-zero employee, and returns 404 when the employee does not exist.
 * Only then does it apply PartialUpdate.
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
using ObreVio.Objects.Domain.Employee;
using HR.Rest.Core.Helpers;


namespace HR.Rest.WebApi.Controllers.v1.Employee
{
	[SsoLicenseAuthorize(SsoModule.HREmployee)]
	[RoutePrefix("api/v1/employees/{employeeId:int}/identity")]
	public class EmployeeIdentityController : BaseApiController
	{
        private readonly IEmployeeIdentityBusiness _business;

		public EmployeeIdentityController(IEmployeeIdentityBusiness business)
		{
            _business = business;
		}

		[Route("")]
		[ResponseType(typeof(EmployeeIdentityDTO))]
		public IHttpActionResult Get(int employeeId)
		{
			// Filter errors are reported before any lookup, so a bad query string never reaches
			// the business layer.
			var queryBuilder = FilterDtoQueryBuilder.Build(Request, "employeeId");

			if (queryBuilder.HasError())
				return Content(HttpStatusCode.BadRequest, queryBuilder.ValidationErrors);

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
		public IHttpActionResult Patch(int employeeId, [FromBody]EmployeeIdentityDTO identity)
		{
			if (employeeId == 0)
			{
				employeeId = AuthInfo.LoginInfo.EmployeeId;
			}

			// The id check runs after the 0 substitution, so a body naming the caller's own id
			// passes on the employees/0 route.
			if (identity.EmployeeId != 0 && !employeeId.Equals(identity.EmployeeId))
			{
				return BadRequest();
			}

			if (!_business.IsExists(employeeId))
			{
				return NotFound();
			}

			_business.PartialUpdate(employeeId, identity);

            return Ok();
		}
	}
}
