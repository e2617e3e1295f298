using System;
using System.IO;
using System.Web;
using System.Web.Hosting;
using Dorlevel.HR.SharedViews;

namespace Dorlevel.HR.Web.Host
{
    /// <summary>Lives in the ASP.NET application's domain: starts the application once and serves requests.</summary>
    public class WebHost : MarshalByRefObject
    {
        public WebHost()
        {
            HrWebApplication.Start(typeof(HrWebApplication).Assembly, typeof(AsmLoader).Assembly);
        }

        public string Get(string path, string query)
        {
            var output = new StringWriter();
            HttpRuntime.ProcessRequest(new SimpleWorkerRequest(path, query ?? "", output));
            return output.ToString();
        }

        public override object InitializeLifetimeService() => null;
    }

    public static class Program
    {
        /// <summary>
        /// The program's folder is the application's root (Web.config); ASP.NET loads the application's
        /// assemblies from its bin folder, so they are copied there first.
        /// </summary>
        public static WebHost Start()
        {
            var root = AppDomain.CurrentDomain.BaseDirectory;
            var bin = Directory.CreateDirectory(Path.Combine(root, "bin")).FullName;
            foreach (var file in Directory.GetFiles(root, "*.dll"))
                File.Copy(file, Path.Combine(bin, Path.GetFileName(file)), true);
            File.Copy(typeof(WebHost).Assembly.Location, Path.Combine(bin, "Dorlevel.HR.Web.Host.dll"), true);
            return (WebHost)ApplicationHost.CreateApplicationHost(typeof(WebHost), "/", root);
        }

        public static void Main(string[] args)
        {
            Console.WriteLine(Start().Get(args.Length > 0 ? args[0] : "Home/Index", args.Length > 1 ? args[1] : ""));
        }
    }
}
