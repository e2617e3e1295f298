/*
 * Serves the logged-in employee's body-size record. The employee id comes from the auth token, and
 * saves go to the business layer's temporary store after an ownership check on EmployeeCode.
 */
using System.Web.Http;
using System.Web.Http.Description;
using HR.Rest.Core.Attributes;
using HR.Rest.Core.Base;
using HR.Rest.Core.Security;
using Dorlevel.HR.Business.Interfaces.Api.B2E;
using Dorlevel.HR.DTO.Api.B2E;
using ObreVio.Objects.Domain.B2E;

namespace HR.Rest.WebApi.Controllers.v1.B2E
{
    [SsoLicenseAuthorize(SsoModule.hr_b2e)]
    [RoutePrefix("api/v1/b2ebodysizes")]
    public class B2EBodySizesController : BaseApiController
    {
        private readonly IB2EBodySizesBusiness _business;
        
        public B2EBodySizesController(IB2EBodySizesBusiness business)
        {
            _business = business;
        }
        
        [Route("root")]
        [ResponseType(typeof(B2EBodySizesRootDTO))]
        [HttpGet]
        public IHttpActionResult GetRoot()
        {
            var employeeId = AuthInfo.LoginInfo.EmployeeId;
            var result = _business.GetRootById(employeeId);
            
            
            return Ok(result);
        }

        [Route("root")]
        [HttpPost]
        public IHttpActionResult SaveOrUpdate(B2EBodySizesRootDTO root)
        {
            var employeeId = AuthInfo.LoginInfo.EmployeeId;
            // Code 0 skips the check. A non-zero code that differs from the token employee, such
            // as 8 sent by employee 3, returns 400 before anything is saved.
            if (root.EmployeeCode != 0 && !employeeId.Equals(root.EmployeeCode))
                return BadRequest();
            
            _business.SaveOrUpdateTemp(root);
            // Returns the posted object itself.
            return Ok(root);
        }
    }
}
