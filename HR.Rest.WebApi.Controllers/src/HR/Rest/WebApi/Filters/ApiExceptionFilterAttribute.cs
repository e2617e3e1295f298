/*
 * Turns an exception that escapes a Web API action into an HTTP response. It chooses the
 * WrapResult settings, logs if asked, converts the exception and then sets context.Response, which
 * Web API sends in place of the exception.
 */
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Web.Http.Filters;
using Dorlevel.HR.Lib;
using HR.Rest.Core.Exceptions;
using HR.Rest.Core.Models;
using HR.Rest.Core.Models.Common;

namespace HR.Rest.WebApi.Filters
{
    /// <summary>
    /// Answers an unhandled exception with DefaultApiErrorConverter's error, wrapped in an
    /// ApiResponse and logged as the action's (else the controller's) WrapResult says.
    /// </summary>
    public class ApiExceptionFilterAttribute : ExceptionFilterAttribute
    {
        public override void OnException(HttpActionExecutedContext context)
        {
            // Precedence runs action, then controller, then WrapResultAttribute.Default, so an
            // action attribute overrides its controller's.
            var wrap = context.ActionContext.ActionDescriptor.GetCustomAttributes<WrapResultAttribute>(true).FirstOrDefault()
                       ?? context.ActionContext.ControllerContext.ControllerDescriptor.GetCustomAttributes<WrapResultAttribute>(true).FirstOrDefault()
                       ?? WrapResultAttribute.Default;

            if (wrap.LogError)
                context.Exception.LogExceptionToElmah();

            var error = DefaultApiErrorConverter.Convert(context.Exception);
            // The status code is error.Code cast directly, so an error converted with 404 is
            // answered 404, and WrapOnError only chooses between the ApiResponse envelope and the
            // bare error.
            context.Response = wrap.WrapOnError
                ? context.Request.CreateResponse((HttpStatusCode)error.Code, new ApiResponse(error))
                : context.Request.CreateResponse((HttpStatusCode)error.Code, error);
        }
    }
}
