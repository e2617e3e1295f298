// Stand-in for the product's document service (not in the repo): console host of IDocumentService over net.tcp.
using System;
using System.Configuration;
using System.IO;
using System.ServiceModel;
using System.Threading;
using Dorlevel.Framework.Diagnostics.Tracing;
using Dorlevel.Framework.Service;
using Dorlevel.Framework.Settings;
using Dorlevel.Services.Document.Contracts.Interfaces;
using Dorlevel.Services.Document.Contracts.Settings;

namespace Dorlevel.Services.Document.Service
{
    internal static class Program
    {
        private static int Main(string[] args)
        {
            NTrace.Instance().Configure(new NTraceSettings { EnableConsoleLog = true, TraceLevel = NTraceLevel.Info });
            var address = "net.tcp:" + DocumentServiceAppSettings.DocumentServiceSettings().DocumentServiceAddr;
            var folder = ConfigurationManager.AppSettings["DocumentStoreFolder"] ?? "documents";
            if (!Path.IsPathRooted(folder)) folder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, folder);

            var host = Open(new DocumentServiceImpl(new DocumentStore(folder)), address);
            NTrace.Instance().Info("Document service stand-in listening on " + address + ", store " + folder + " (Ctrl+C stops it).");
            var stop = new ManualResetEvent(false);
            Console.CancelKeyPress += (s, e) => { e.Cancel = true; stop.Set(); };
            stop.WaitOne();
            host.Close();
            return 0;
        }

        public static ServiceHost Open(DocumentServiceImpl service, string address)
        {
            var host = new ServiceHost(service, new Uri(address));
            host.AddServiceEndpoint(typeof(IDocumentService), NWcfServiceUtils.InitNetTCPBinding(), "");
            host.Description.Behaviors.Add(new NServiceErrorBehaviour { IncludeExceptionDetails = true });
            host.Open();
            return host;
        }
    }
}
