// Stand-in for the product's NDF management service (not in the repo): console host of INDFManagementService.
using System;
using System.Configuration;
using System.IO;
using System.Threading;
using Dorlevel.Framework.Diagnostics.Tracing;
using Dorlevel.Framework.Service;
using Dorlevel.Framework.Settings;

namespace NDF.ManagementService
{
    internal static class Program
    {
        private static int Main(string[] args)
        {
            NTrace.Instance().Configure(new NTraceSettings { EnableConsoleLog = true, TraceLevel = NTraceLevel.Info });
            var address = NWcfServiceUtils.GetEndpointAddress("NdfManagementServiceAddr");
            var store = new NdfStore(FilePath("NdfDatabaseFile", "ndf.db"), FilePath("NdfDeployFolder", "projects"));
            var host = NdfServiceHost.Open(store, address, NWcfServiceUtils.GetEndpointAddress("SsoServiceAddr"));
            NTrace.Instance().Info("NDF management stand-in listening on " + address + " (Ctrl+C stops it).");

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
