using System;
using Microsoft.AspNetCore;
using Microsoft.AspNetCore.Hosting;
using Microsoft.Extensions.Configuration;

namespace ObreVio.B2E.UI
{
    public class Program
    {
        public static void Main(string[] args)
        {
            CreateWebHostBuilder(args).Build().Run();
        }

        /// <summary>
        /// Views, static files and settings are read beside the program, so it starts from any folder;
        /// the address comes from the setting "urls" (appsettings.json, or --urls).
        /// </summary>
        public static IWebHostBuilder CreateWebHostBuilder(string[] args)
        {
            var settings = new ConfigurationBuilder()
                .SetBasePath(AppContext.BaseDirectory)
                .AddJsonFile("appsettings.json", optional: true)
                .AddEnvironmentVariables()
                .AddCommandLine(args)
                .Build();
            return WebHost.CreateDefaultBuilder(args)
                .UseContentRoot(AppContext.BaseDirectory)
                .UseUrls(settings["urls"] ?? "http://127.0.0.1:5080")
                .UseStartup<Startup>();
        }
    }
}
