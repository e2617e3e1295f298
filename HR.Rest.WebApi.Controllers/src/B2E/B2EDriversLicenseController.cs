/*
 * Handles driver's-license records for the logged-in employee, split into temp and real copies.
 * Reads return temps and reals by id, or all roots for the token's employee. The three write
 * actions share one guard: EmployeeId 0 is filled in from the token, a different non-zero id
 * returns 401, and only then is the temp passed to the business method.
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
    [RoutePrefix("api/v1/b2edriverslicense")]
    public class B2EDriversLicenseController : BaseApiController
    {
        private readonly IB2EDriversLicenseBusiness _business;
        
        public B2EDriversLicenseController(IB2EDriversLicenseBusiness business)
        {
            _business = business;
        }
        
        [Route("roots")]
        [ResponseType(typeof(System.Collections.Generic.List<B2EDriversLicenseRootDTO>))]
        [HttpGet]
        public IHttpActionResult GetRoots()
        {
            var employeeId = AuthInfo.LoginInfo.EmployeeId;
            // The list is always scoped to the token's employee.
            var result = _business.GetRootListByEmployeeId(employeeId);
            
            return Ok(result);
        }

        [Route("temps/{id:int}")]
        [HttpGet]
        public IHttpActionResult GetTemp(int id)
        {
            // Looks up by id alone and passes the business result straight to Ok.
            var result = _business.GetTempById(id);
            
            return Ok(result);
        }

        [Route("temps/save")]
        [HttpPost]
        public IHttpActionResult SaveTemp(B2EDriversLicenseDTO temp)
        {
            // Example: with token employee 12, EmployeeId 0 becomes 12 and 12 proceeds, while 30
            // returns 401. A null body matches neither branch and reaches SaveTemp as null.
            if (temp != null && temp.EmployeeId == 0)
            {
                temp.EmployeeId = AuthInfo.LoginInfo.EmployeeId;
            }
            else if (temp != null && temp.EmployeeId != AuthInfo.LoginInfo.EmployeeId)
            {
                return Unauthorized();
            }
            _business.SaveTemp(temp);
            return Ok();
        }

        [Route("temps/save_from_real")]
        [HttpPost]
        public IHttpActionResult SaveTempFromReal(B2EDriversLicenseDTO temp)
        {
            if (temp != null && temp.EmployeeId == 0)
            {
                temp.EmployeeId = AuthInfo.LoginInfo.EmployeeId;
            }
            else if (temp != null && temp.EmployeeId != AuthInfo.LoginInfo.EmployeeId)
            {
                return Unauthorized();
            }
            // Uses the same guard as SaveTemp but calls SaveTempFromReal.
            _business.SaveTempFromReal(temp);
            return Ok();
        }
        
        [Route("temps/update")]
        [HttpPost]
        public IHttpActionResult UpdateTemp(B2EDriversLicenseDTO temp)
        {
            if (temp != null && temp.EmployeeId == 0)
            {
                temp.EmployeeId = AuthInfo.LoginInfo.EmployeeId;
            }
            else if (temp != null && temp.EmployeeId != AuthInfo.LoginInfo.EmployeeId)
            {
                return Unauthorized();
            }
            // Uses the same guard, then UpdateTemp.
            _business.UpdateTemp(temp);
            return Ok();
        }
        
        [Route("reals/{id:int}")]
        [HttpGet]
        public IHttpActionResult GetReal(int id)
        {
            // Reads the real record by id, mirroring GetTemp.
            var result = _business.GetRealById(id);
            
            return Ok(result);
        }
    }
}
