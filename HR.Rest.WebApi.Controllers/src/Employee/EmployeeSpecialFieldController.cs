/*
 * Reads and replaces an employee's special-field data under the
 * employees/{employeeId}/special_field route, gated by the same SSO license check. Unlike the
 * communication and identity controllers, neither action maps a route id of 0 to the logged-in
 * employee, so 0 is passed to the business layer unchanged. GET validates the query filters,
 * fetches with the expandable filter, returns 404 for an unset result and otherwise applies
 * InjectFrom with any requested fields. PUT checks the body id and existence before it calls
 * PartialUpdate.
 */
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
using System.Net;
using Dorlevel.HR.Resource.Localization;

namespace HR.Rest.WebApi.Controllers.v1.Employee
{
	[SsoLicenseAuthorize(SsoModule.HREmployee)]
	[RoutePrefix("api/v1/employees/{employeeId:int}/special_field")]
	public class EmployeeSpecialFieldController : BaseApiController
	{
        private readonly IEmployeeSpecialFieldBusiness _business;


		public EmployeeSpecialFieldController(IEmployeeSpecialFieldBusiness business)
		{
            _business = business;
		}

		[Route("")]
		[ResponseType(typeof(EmployeeSpecialFieldDTO))]
		public IHttpActionResult Get(int employeeId)
		{
			var queryBuilder = FilterDtoQueryBuilder.Build(Request, "employeeId");

			if (queryBuilder.HasError())
				return Content(HttpStatusCode.BadRequest, queryBuilder.ValidationErrors);

			// No 0 substitution here, so GET employees/0/special_field looks up id 0 itself.
			var response = _business.GetById(employeeId, queryBuilder.GetExpandableFilter());
			return response.NotAssigned()
				? (IHttpActionResult)NotFound()
				: Ok(queryBuilder.HasFields() ? response.InjectFrom(response, queryBuilder.Filter.Fields) : response);
		}

		[Route("")]
		public IHttpActionResult Put(int employeeId, [FromBody]EmployeeSpecialFieldDTO specialField)
		{
			// A body EmployeeId of 0 defers to the route id; a different non-zero id returns 400.
			if (specialField.EmployeeId != 0 && !employeeId.Equals(specialField.EmployeeId))
			{
				return BadRequest();
			}

			if (!_business.IsExists(employeeId))
			{
				return NotFound();
			}

            // The PUT verb still calls PartialUpdate, the same business call the PATCH actions
            // use.
            _business.PartialUpdate(employeeId, specialField);
            return Ok();
		}
	}
}
