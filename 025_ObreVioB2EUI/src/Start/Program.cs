using System;
using Microsoft.AspNetCore;
using Microsoft.AspNetCore.Hosting;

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
        public static IWebHostBuilder CreateWebHostBuilder(string[] args) =>
            WebHost.CreateDefaultBuilder(args)
                .UseContentRoot(AppContext.BaseDirectory)
                .UseStartup<Startup>();
    }
}
