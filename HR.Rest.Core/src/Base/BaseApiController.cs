using System;
using System.Web.Http;
using System.Web.Http.Controllers;
using HR.Rest.Core.Security.OAuth;

namespace HR.Rest.Core.Base
{
    /// <summary>
    /// Base of the REST controllers: the signed-in session of the request's bearer token.
    /// </summary>
    public abstract class BaseApiController : ApiController
    {
        /// <summary>
        /// The OAuthCache entry of the request's bearer token; a request without a live session
        /// throws UnauthorizedAccessException.
        /// </summary>
        public AuthInfo AuthInfo
        {
            get
            {
                var authInfo = SessionOfRequest();
                if (authInfo == null)
                    throw new UnauthorizedAccessException("No signed-in session for this request.");

                return authInfo;
            }
        }

        /// <summary>
        /// Every request of a signed-in session names its user to the business layer before the action runs.
        /// </summary>
        protected override void Initialize(HttpControllerContext controllerContext)
        {
            base.Initialize(controllerContext);
            SessionOfRequest();
        }

        private AuthInfo SessionOfRequest()
        {
            var token = Request?.Headers.Authorization?.Parameter;
            var authInfo = string.IsNullOrEmpty(token) ? null : OAuthCache.Instance.GetAuthInfo(token);
            // The business layer reads the request's user from LogonDetail (the ownership checks).
            if (authInfo != null)
                Dorlevel.HR.Lib.LogonDetail.Current.UserId = authInfo.LoginInfo.UserId;
            return authInfo;
        }

        protected IHttpActionResult InvalidResponse()
        {
            return BadRequest();
        }
    }
}
