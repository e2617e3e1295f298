/*
 * Console host whose listen URL is the first argument when one is given, otherwise the app
 * setting. The main thread blocks until the cancel handler signals the event.
 */
using System;
using System.Configuration;
using System.Threading;
using Microsoft.Owin.Hosting;

namespace HR.Rest.WebApi
{
    /// <summary>
    /// Self-hosts the REST API over HttpListener at the ApiBaseAddress setting until Ctrl+C.
    /// </summary>
    public static class Program
    {
        public static void Main(string[] args)
        {
            var url = args.Length > 0 ? args[0] : ConfigurationManager.AppSettings["ApiBaseAddress"];
            var stop = new ManualResetEvent(false);
            Console.CancelKeyPress += (sender, e) =>
            {
                // Cancelling the default termination lets Main leave the using block, which
                // disposes the host and stops it listening.
                e.Cancel = true;
                stop.Set();
            };

            using (WebApp.Start<Startup>(url))
            {
                Console.WriteLine($"HR REST API listening on {url}");
                stop.WaitOne();
            }
        }
    }
}
