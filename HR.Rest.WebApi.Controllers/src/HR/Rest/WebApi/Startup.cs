using System;
using System.Configuration;
using System.Web.Http;
using Dorlevel.HR.DataAccess;
using HR.Rest.Core.Events;
using HR.Rest.WebApi.Providers;
using NHibernate.Event;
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
            ConfigureDatabase(ConfigurationManager.ConnectionStrings["HR"].ConnectionString);

            var config = new HttpConfiguration();
            WebApiConfig.Register(config);
            ConfigurePipeline(app, config);
        }

        /// <summary>The token endpoint, bearer authentication, then Web API.</summary>
        public static void ConfigurePipeline(IAppBuilder app, HttpConfiguration config)
        {
            app.UseOAuthAuthorizationServer(OAuthOptions);
            app.UseOAuthBearerAuthentication(new OAuthBearerAuthenticationOptions { AccessTokenFormat = OAuthOptions.AccessTokenFormat });
            app.UseWebApi(config);
        }

        /// <summary>
        /// The HR database: the firm's mapping provider and 032's audit-stamp and Latin-1 listeners.
        /// </summary>
        public static void ConfigureDatabase(string connectionString)
        {
            HRDatabase.Configure(connectionString, new HRMappingProvider(), cfg =>
            {
                // Plain ADO.NET transactions: under Mono a WCF (SSO) call leaves an ambient transaction
                // on its thread, and sessions that joined it would keep their locks.
                cfg.SetProperty(NHibernate.Cfg.Environment.TransactionStrategy, typeof(NHibernate.Transaction.AdoNetTransactionFactory).AssemblyQualifiedName);
                cfg.AppendListeners(ListenerType.PreInsert, new IPreInsertEventListener[] { new PreInsertEventListener() });
                cfg.AppendListeners(ListenerType.PreUpdate, new IPreUpdateEventListener[] { new PreUpdateEventListener() });
                cfg.AppendListeners(ListenerType.PostLoad, new IPostLoadEventListener[] { new PostLoadEventListener() });
            });
        }
    }
}
