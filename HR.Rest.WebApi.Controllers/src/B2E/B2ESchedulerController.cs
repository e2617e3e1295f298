/*
 * Returns the scheduler events of the logged-in employee. The employee id is taken from the auth
 * token rather than the URL, so the single "mine" route can only return the caller's own events,
 * handed back as produced by the scheduler business.
 */
using System.Collections.Generic;
using System.Web.Http;
using System.Web.Http.Description;
using HR.Rest.Core.Attributes;
using HR.Rest.Core.Base;
using HR.Rest.Core.Helpers;
using HR.Rest.Core.Models.Common;
using HR.Rest.Core.Security;
using Dorlevel.Framework.Core.DataAccess;
using Dorlevel.Framework.Core.DataAccess.Criteria;
using Dorlevel.HR.Business.Interfaces.Api.B2E;
using Dorlevel.HR.DTO.Api.B2E.Scheduler;
using Dorlevel.HR.DTO.Employee;
using Dorlevel.HR.DTO.General;
using Dorlevel.HR.Lib;
using Ploeh.Hyprlinkr;

namespace HR.Rest.WebApi.Controllers.v1.B2E
{
    [SsoLicenseAuthorize(SsoModule.hr_b2e)]
    [RoutePrefix("api/v1/scheduler")]
    public class B2ESchedulerController : BaseApiController
    {
        private readonly ISchedulerBusiness _schedulerBusiness;
        
        public B2ESchedulerController(ISchedulerBusiness schedulerBusiness)
        {
            _schedulerBusiness = schedulerBusiness;
        }
        
        [ResponseType(typeof(List<BaseSchedulerEventModel>))]
        [Route("mine")]
        [HttpGet]
        public IHttpActionResult GetMine()
        {
            var employeeId = AuthInfo.LoginInfo.EmployeeId;
            // No query filtering or paging is applied; the full list from the business layer is
            // returned.
            var result = _schedulerBusiness.GetEventsByEmployeeId(employeeId);

            return Ok(result);
        }
    }
}
