/*
 * Lets the logged-in employee ask for the change mail about their pending personal-information
 * changes.
 */
using System.Web.Http;
using HR.Rest.Core.Attributes;
using HR.Rest.Core.Base;
using HR.Rest.Core.Security;
using Dorlevel.HR.Business.Interfaces.Api.B2E;

namespace HR.Rest.WebApi.Controllers.v1.B2E
{
    [SsoLicenseAuthorize(SsoModule.hr_b2e)]
    [RoutePrefix("api/v1/b2epersonalinformation")]
    public class B2EPersonalInformationController : BaseApiController
    {
        private readonly IB2EPersonalInformationBusiness _business;
        
        public B2EPersonalInformationController(IB2EPersonalInformationBusiness business)
        {
            _business = business;
        }
        
        [Route("send-change-mail")]
        [SkipReadOnlyAuthorize]
        [HttpPost]
        public IHttpActionResult SendChangeMail()
        {
            var employeeId = AuthInfo.LoginInfo.EmployeeId;
            // Sending depends on whether a temp record exists, so the action returns 200 whether
            // or not a mail goes out.
            _business.SendChangeMailIfTempExists(employeeId);
            return Ok();
        }
    }
}
