// Stand-in for Microsoft.AspNet.WebApi.Owin (not served: it needs Owin): runs Web API's HttpServer
// as the last middleware of the OWIN pipeline.
using System;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using System.Web.Http;
using System.Web.Http.Controllers;
using Microsoft.Owin;

namespace Owin
{
    public static class WebApiAppBuilderExtensions
    {
        public static IAppBuilder UseWebApi(this IAppBuilder app, HttpConfiguration configuration)
        {
            var invoker = new HttpMessageInvoker(new HttpServer(configuration));
            return app.Use(async (context, next) =>
            {
                var request = new HttpRequestMessage(new HttpMethod(context.Request.Method), context.Request.Uri);
                var bodyAllowed = request.Method != HttpMethod.Get && request.Method != HttpMethod.Head;
                if (bodyAllowed) request.Content = new StreamContent(context.Request.Body);
                foreach (var header in context.Request.Headers)
                {
                    if (!request.Headers.TryAddWithoutValidation(header.Key, header.Value) && request.Content != null)
                        request.Content.Headers.TryAddWithoutValidation(header.Key, header.Value);
                }
                var isLocal = context.Request.RemoteIpAddress == null || System.Net.IPAddress.IsLoopback(System.Net.IPAddress.Parse(context.Request.RemoteIpAddress));
                var policy = configuration.IncludeErrorDetailPolicy;
                request.SetRequestContext(new HttpRequestContext
                {
                    Principal = context.Request.User,
                    Configuration = configuration,
                    IsLocal = isLocal,
                    IncludeErrorDetail = policy == IncludeErrorDetailPolicy.Always || (policy != IncludeErrorDetailPolicy.Never && isLocal),
                    Url = new System.Web.Http.Routing.UrlHelper(request)
                });
                request.Properties["MS_OwinContext"] = context;
                Thread.CurrentPrincipal = context.Request.User;

                var response = await invoker.SendAsync(request, CancellationToken.None);
                context.Response.StatusCode = (int)response.StatusCode;
                foreach (var header in response.Headers)
                    context.Response.Headers[header.Key] = header.Value.ToArray();
                if (response.Content != null)
                {
                    foreach (var header in response.Content.Headers)
                        context.Response.Headers[header.Key] = header.Value.ToArray();
                    await response.Content.CopyToAsync(context.Response.Body);
                }
            });
        }
    }
}
