using System;
using System.Configuration;
using System.Web.Http;
using HR.Rest.WebApi.Providers;
using Microsoft.Owin;
using Microsoft.Owin.Security.OAuth;
using Owin;

namespace HR.Rest.WebApi
{
    /// <summary>
    /// OWIN start: the OAuth token endpoint, bearer authentication and Web API.
    /// </summary>
    public class Startup
    {
        public static OAuthAuthorizationServerOptions OAuthOptions { get; private set; }

        static Startup()
        {
            OAuthOptions = new OAuthAuthorizationServerOptions
            {
                TokenEndpointPath = new PathString("/token"),
                Provider = new ApplicationAuthorizationServerProvider(),
                RefreshTokenProvider = new ApplicationRefreshTokenProvider(),
                AccessTokenExpireTimeSpan = TimeSpan.FromMinutes(int.Parse(ConfigurationManager.AppSettings["AccessTokenExpireMinutes"] ?? "20")),
                AllowInsecureHttp = true
            };
        }

        public void Configuration(IAppBuilder app)
        {
            var config = new HttpConfiguration();
            WebApiConfig.Register(config);

            app.UseOAuthAuthorizationServer(OAuthOptions);
            app.UseOAuthBearerAuthentication(new OAuthBearerAuthenticationOptions { AccessTokenFormat = OAuthOptions.AccessTokenFormat });
            app.UseWebApi(config);
        }
    }
}
