// Stand-in for the LFlow workflow server (not in the repo): console host of LFlowServerStandIn.
using System;
using System.Configuration;
using System.Threading;

namespace LFlowServer
{
    internal static class Program
    {
        /// <summary>Listens on the address of the first argument, else of the setting LFlowServerAddr, until Ctrl+C.</summary>
        private static int Main(string[] args)
        {
            using (var server = new LFlowServerStandIn(args.Length > 0 ? args[0] : ConfigurationManager.AppSettings["LFlowServerAddr"]))
            {
                Console.WriteLine("LFlow workflow server stand-in listening on " + server.Url + " (Ctrl+C stops it).");
                var stop = new ManualResetEvent(false);
                Console.CancelKeyPress += (s, e) => { e.Cancel = true; stop.Set(); };
                stop.WaitOne();
            }
            return 0;
        }
    }
}
