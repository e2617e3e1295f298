using System;
using System.Globalization;
using System.IO;
using System.Reflection;
using Microsoft.AspNetCore.Authentication.Cookies;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Localization;
using Microsoft.AspNetCore.Mvc.ApplicationParts;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Options;
using Newtonsoft.Json.Serialization;
using ObreVio.B2E.UI.CustomLocalizationServices;
using ObreVio.B2E.UI.Logs;
using ObreVio.B2E.UI.ModelBinders;
using ObreVio.Lib;
using ObreVio.Objects.UI;
using ObreVio.Services.Client;

namespace ObreVio.B2E.UI
{
    /// <summary>
    /// The web UI's start: MVC with Newtonsoft JSON (member names kept as written, which the pages'
    /// scripts read), session and memory cache, cookie sign-in, the localizers, the model binders and
    /// the precompiled views of ObreVio.Views; .cshtml files without a generated class compile at run time, and
    /// an action whose view is among neither shows its model on Views/Shared/_PlainPage.cshtml.
    /// </summary>
    public class Startup
    {
        /// <summary>The assembly of the precompiled views (part 023), loaded from beside this one.</summary>
        public const string ViewsAssemblyName = "ObreVio.Views";

        public Startup(IConfiguration configuration)
        {
            Configuration = configuration;
        }

        public IConfiguration Configuration { get; }

        public void ConfigureServices(IServiceCollection services)
        {
            services.Configure<AppSettings>(Configuration.GetSection("AppSettings"));
            services.AddHttpContextAccessor();
            services.AddMemoryCache();
            services.AddDistributedMemoryCache();
            services.AddSession(options =>
            {
                options.Cookie.HttpOnly = true;
                options.IdleTimeout = TimeSpan.FromMinutes(60);
            });
            services.AddAuthentication(CookieAuthenticationDefaults.AuthenticationScheme)
                .AddCookie(options =>
                {
                    options.LoginPath = "/Authentication/Login";
                    options.LogoutPath = "/Authentication/Logout";
                });
            // The employee photo action names this policy; it lets any signed-in user through.
            services.AddAuthorization(options => options.AddPolicy("B2EEmployeePhoto", policy => policy.RequireAuthenticatedUser()));
            services.AddLocalization();
            services.AddSingleton<IControllerLocalizerService, ControllerLocalizerService>();
            services.AddSingleton<ViewLocalizerService>();

            var mvc = services.AddMvc(options => options.ModelBinderProviders.Insert(0, new CustomModelBinderProvider()))
                .AddJsonOptions(options => options.SerializerSettings.ContractResolver = new ViewNameContractResolver())
                .AddRazorOptions(options => options.ViewLocationExpanders.Add(new PlainPageLocationExpander()))
                .AddSessionStateTempDataProvider();
            var viewsPath = Path.Combine(Path.GetDirectoryName(typeof(Startup).Assembly.Location), ViewsAssemblyName + ".dll");
            if (File.Exists(viewsPath))
            {
                mvc.ConfigureApplicationPartManager(apm => apm.ApplicationParts.Add(new CompiledRazorAssemblyPart(Assembly.LoadFrom(viewsPath))));
            }
        }

        public void Configure(IApplicationBuilder app, IHostingEnvironment env, ILoggerFactory loggerFactory,
            IHttpContextAccessor accessor, IOptions<AppSettings> appSettings)
        {
            loggerFactory.AddProvider(new LoggerProvider(env));
            CookieHelper.Accessor = accessor;
            TestConstants.WebApiURL = appSettings.Value.RestHRUrl;

            if (env.IsDevelopment())
            {
                app.UseDeveloperExceptionPage();
            }

            var cultures = new[] { new CultureInfo("tr-TR"), new CultureInfo("en-US") };
            app.UseRequestLocalization(new RequestLocalizationOptions
            {
                DefaultRequestCulture = new RequestCulture(CultureHelper.DefaultCulture),
                SupportedCultures = cultures,
                SupportedUICultures = cultures
            });
            app.UseStaticFiles();
            app.UseSession();
            app.UseAuthentication();
            app.UseMvc(routes =>
            {
                routes.MapRoute("default", "{controller=Home}/{action=Default}/{id?}");
            });
        }
    }
}
