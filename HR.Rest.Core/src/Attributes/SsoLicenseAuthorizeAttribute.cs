using System;
using System.Net;
using System.Net.Http;
using System.Web.Http;
using System.Web.Http.Controllers;
using HR.Rest.Core.Exceptions;
using HR.Rest.Core.Models.Common;
using HR.Rest.Core.Security;

namespace HR.Rest.Core.Attributes
{
    /// <summary>
    /// Lets a request through only when the SSO licence holds the module and the caller is signed
    /// in. The licence is asked first, so an unlicensed installation answers every caller with
    /// the licence error.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Method, AllowMultiple = false)]
    public class SsoLicenseAuthorizeAttribute : AuthorizeAttribute
    {
        public SsoModule Module { get; }

        public SsoLicenseAuthorizeAttribute(SsoModule module)
        {
            Module = module;
        }

        public override void OnAuthorization(HttpActionContext actionContext)
        {
            ApiError error = null;
            try
            {
                var license = (IApiSsoLicense)actionContext.ControllerContext.Configuration.DependencyResolver.GetService(typeof(IApiSsoLicense));
                if (license == null || !license.HasLicense(Module))
                    error = DefaultApiErrorConverter.Convert(new ApiSsoLicenseException($"Module {Module} is not licensed"));
            }
            catch (Exception ex)
            {
                // The container wraps the licence's own exception (no licence summary).
                var inner = ex;
                while (inner.InnerException != null && !(inner is ApiSsoLicenseException))
                    inner = inner.InnerException;
                error = DefaultApiErrorConverter.Convert(inner);
            }

            if (error != null)
            {
                actionContext.Response = actionContext.Request.CreateResponse((HttpStatusCode)error.Code, new ApiResponse(error));
                return;
            }

            base.OnAuthorization(actionContext);
        }
    }
}
