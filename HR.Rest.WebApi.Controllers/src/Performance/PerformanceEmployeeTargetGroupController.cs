/*
 * Tells the logged-in employee whether the Performance business layer counts them as a target
 * setter of any performance employee in the supervisor role. The single GET action takes no
 * parameters and returns a bare boolean from the injected business service.
 */
using HR.Rest.Core.Attributes;
using HR.Rest.Core.Base;
using HR.Rest.Core.Security;
using Dorlevel.HR.Business.Interfaces.Api.Performance;
using System.Web.Http;
using System.Web.Http.Description;

namespace HR.Rest.WebApi.Controllers.v1.Performance;

[SsoLicenseAuthorize(SsoModule.Performance)]
[RoutePrefix("api/v1/performance_employee_target_group")]
public class PerformanceEmployeeTargetGroupController : BaseApiController
{
    private readonly IPerformanceEmployeeTargetGroupBusiness _performanceEmployeeTargetGroupBusiness;

    public PerformanceEmployeeTargetGroupController(IPerformanceEmployeeTargetGroupBusiness performanceEmployeeTargetGroupBusiness)
    {
        _performanceEmployeeTargetGroupBusiness = performanceEmployeeTargetGroupBusiness;
    }

    [ResponseType(typeof(bool))]
    [Route("is_employee_target_setter_of_any_performance_employee_as_supervisor")]
    [HttpGet]
    public IHttpActionResult IsEmployeeTargetSetterOfAnyPerformanceEmployeeAsSupervisor()
    {
        // The employee id comes from the caller's login info, not from the request, so a caller
        // can only ask about themselves.
        var employeeId = AuthInfo.LoginInfo.EmployeeId;

        var result = _performanceEmployeeTargetGroupBusiness.IsEmployeeTargetSetterOfAnyPerformanceEmployeeAsSupervisor(employeeId);
        return Ok(result);
    }
}
