/*
 * Reads and saves communication data for the B2E module through IB2ECommunicationBusiness. GET
 * root looks up the data for the employee of the current login. POST saves a body only if its
 * EmployeeCode is zero or equal to that employee's id.
 */
using System.Web.Http;
using System.Web.Http.Description;
using Dorlevel.Framework.Utils.Extensions;
using HR.Rest.Core.Attributes;
using HR.Rest.Core.Base;
using HR.Rest.Core.Security;
using Dorlevel.HR.Business.Interfaces.Api.B2E;
using Dorlevel.HR.DTO.Api.B2E;
using ObreVio.Objects.Domain.B2E;

namespace HR.Rest.WebApi.Controllers.v1.B2E
{
    [RoutePrefix("api/v1/b2ecommunication")]
    [SsoLicenseAuthorize(SsoModule.B2E)]
    public class B2ECommunicationController : BaseApiController
    {
        private readonly IB2ECommunicationBusiness _business;
        public B2ECommunicationController(IB2ECommunicationBusiness business)
        {
            _business = business;
        }

        [Route("root")]
        [ResponseType(typeof(B2ECommunicationRootDTO))]
        [HttpGet]
        public IHttpActionResult GetRoot()
        {
            var employeeId = AuthInfo.LoginInfo.EmployeeId;
            var response = _business.GetRootById(employeeId);
            return Ok(response);
        }

        [Route("")]
        public IHttpActionResult Post([FromBody]B2ECommunicationDTO communication)
        {
            var employeeId = AuthInfo.LoginInfo.EmployeeId;
            // An EmployeeCode of 0 skips the ownership check. For example, if employee 42 is
            // logged in, a body with EmployeeCode 57 gets 400, while 42 or 0 goes on to
            // SaveOrUpdate.
            if (communication.EmployeeCode != 0 && !employeeId.Equals(communication.EmployeeCode))
            {
                return BadRequest();
            }
            _business.SaveOrUpdate(communication);
            return Ok();
        }
    }
}
