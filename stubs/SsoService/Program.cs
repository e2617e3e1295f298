// Stand-in for the product's SSO service (not in the repo): console host of ISsoServiceImpl over net.tcp.
using System;
using System.Configuration;
using System.IO;
using System.ServiceModel;
using System.Threading;
using Dorlevel.Framework.Diagnostics.Tracing;
using Dorlevel.Framework.Service;
using Dorlevel.Framework.Settings;
using Dorlevel.Framework.SsoService.SsoContracts.Interfaces;

namespace Dorlevel.Services.SsoService
{
    internal static class Program
    {
        private static int Main(string[] args)
        {
            NTrace.Instance().Configure(new NTraceSettings { EnableConsoleLog = true, TraceLevel = NTraceLevel.Info });
            var address = NWcfServiceUtils.GetEndpointAddress("SsoServiceAddr") ?? "net.tcp://127.0.0.1:2023/DorlevelSsoService";
            var store = new SsoStore(FilePath("SsoUsersFile", "users.json"), FilePath("SsoAppSettingsFile", "appsettings.json"));
            var host = new ServiceHost(new SsoServiceImpl(store, address), new Uri(address));
            host.AddServiceEndpoint(typeof(ISsoServiceImpl), NWcfServiceUtils.InitNetTCPBinding(), "");
            host.Description.Behaviors.Add(new NServiceErrorBehaviour { IncludeExceptionDetails = true });
            host.Open();
            NTrace.Instance().Info("SSO stand-in listening on " + address + " (Ctrl+C stops it).");

            var stop = new ManualResetEvent(false);
            Console.CancelKeyPress += (s, e) => { e.Cancel = true; stop.Set(); };
            stop.WaitOne();
            host.Close();
            return 0;
        }

        private static string FilePath(string key, string fallback)
        {
            var path = ConfigurationManager.AppSettings[key] ?? fallback;
            return Path.IsPathRooted(path) ? path : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, path);
        }
    }
}
