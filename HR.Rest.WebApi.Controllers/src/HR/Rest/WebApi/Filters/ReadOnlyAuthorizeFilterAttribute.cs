/*
 * Authorization filter that blocks writes under a read-only licence. Setting
 * actionContext.Response stops the pipeline before model binding and before the action runs.
 */
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Web.Http.Controllers;
using System.Web.Http.Filters;
using HR.Rest.Core.Attributes;
using HR.Rest.Core.Exceptions;
using HR.Rest.Core.Helpers;
using HR.Rest.Core.Models.Common;

namespace HR.Rest.WebApi.Filters
{
    /// <summary>
    /// While the licence is read-only (LicenseHelper.CheckReadOnly), refuses every request but GET
    /// unless the action or its controller carries [SkipReadOnlyAuthorize].
    /// </summary>
    public class ReadOnlyAuthorizeFilterAttribute : AuthorizationFilterAttribute
    {
        public override void OnAuthorization(HttpActionContext actionContext)
        {
            // These exemptions are checked before the licence, so GET requests and skipped actions
            // never reach LicenseHelper. The match is exact, so HEAD and OPTIONS requests are
            // still checked.
            if (actionContext.Request.Method == HttpMethod.Get
                || actionContext.ActionDescriptor.GetCustomAttributes<SkipReadOnlyAuthorizeAttribute>().Any()
                || actionContext.ControllerContext.ControllerDescriptor.GetCustomAttributes<SkipReadOnlyAuthorizeAttribute>().Any())
                return;

            // When CheckReadOnly returns false, Response stays unset and the request continues
            // unchanged.
            if (LicenseHelper.CheckReadOnly())
            {
                // The refusal is a 403 with code read_only inside an ApiResponse, the same
                // envelope ValidationFilterAttribute uses for its 400.
                var error = new ApiError((int)HttpStatusCode.Forbidden, "read_only", "The licence allows read-only access.");
                actionContext.Response = actionContext.Request.CreateResponse(HttpStatusCode.Forbidden, new ApiResponse(error));
            }
        }
    }
}
