/*
 * Returns the caller's auth info at the "me" route, and a fixed "UP" reply at the ping route.
 */
using System.Web.Http;
using System.Web.Http.Description;
using HR.Rest.Core.Base;
using HR.Rest.Core.Security.OAuth;

namespace HR.Rest.WebApi.Controllers.v1.Base
{
    [Authorize]
    public class AccountApiController : BaseApiController
    {
        [Route("api/v1/me")]
        [HttpGet]
        [ResponseType(typeof(AuthInfo))]
        public IHttpActionResult GetMe()
        {
            return Ok(AuthInfo);
        }
    }

    /// <summary>
    /// Derives from ApiController rather than BaseApiController and has no Authorize attribute of
    /// its own.
    /// </summary>
    public class HealthController : ApiController
    {
        [Route("api/v1/ping")]
        [HttpGet]
        public IHttpActionResult Ping()
        {
            return Ok("UP");
        }
    }
}
