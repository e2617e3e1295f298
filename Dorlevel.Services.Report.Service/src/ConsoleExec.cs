/*
 * Runs the report service as a console-hosted WCF server: it configures the database, builds a
 * ServiceHost for ReportService on a net.tcp address from settings, logs host lifecycle events,
 * and adds the TCP endpoint and behaviours. It then blocks on the console until Enter is pressed.
 * The whole host description is assembled before host.Open.
 */
#region

using System;
using System.Reflection.Emit;
using System.Security.Cryptography;
using System.ServiceModel;
using System.ServiceModel.Description;
using System.ServiceModel.Dispatcher;
using Dorlevel.Framework.Diagnostics.Tracing;
using Dorlevel.Framework.Service;
using Dorlevel.Framework.Settings;
using Dorlevel.Framework.Types;
using Dorlevel.Framework.Utils;
using Dorlevel.Services.Report.Business;
using Dorlevel.Services.Report.Contracts;
using Dorlevel.Services.Report.Contracts.Interfaces;
using Dorlevel.Services.Report.Contracts.Settings;

#endregion

namespace Dorlevel.Services.Report.Service
{
    public static class ConsoleExec
    {
        /// <summary>
        /// Kept in a static field so the host outlives the setup steps; each call to Init replaces
        /// it with a new one.
        /// </summary>
        private static ServiceHost host;

        public static void Init()
        {
            DbConfigurator.Configure();

            var baseAddress = new Uri("net.tcp:" + ReportServiceAppSettings.ReportServiceSettings().ReportServiceAddr);
            host = new ServiceHost(typeof(ReportService), baseAddress);

            // Handlers are attached before Open so the opening and opened events are not missed.
            host.Opening += (sender, e) => NSingleton<NTrace>.Instance().Info("Opening host.");
            host.Opened += (sender, e) => NSingleton<NTrace>.Instance().Info("Host opened, waiting for connections.");
            host.Closing += (sender, e) => NSingleton<NTrace>.Instance().Info("Closing host.");
            host.Closed += (sender, e) => NSingleton<NTrace>.Instance().Info("Host closed.");
            host.UnknownMessageReceived += (sender, e) =>
                                           NSingleton<NTrace>.Instance()
                                                             .Error(
                                                                 String.Format(
                                                                     "Unknown error encountered. Detail is : " +
                                                                     Environment.NewLine +
                                                                     "{0}", e.Message));

            NSingleton<NTrace>.Instance().Info("Service host initialized.");


            // An empty relative address places the endpoint exactly at the base address.
            host.AddServiceEndpoint(typeof(IReportService), NWcfServiceUtils.InitNetTCPBinding(), "");

            NSingleton<NTrace>.Instance().Info("Net TCP endpoint initialized.");

            // Behaviours go into the description before Open; metadata is not exposed over HTTP
            // GET.
            host.Description.Behaviors.Add(new ServiceMetadataBehavior
                                           {
                                               HttpGetEnabled = false
                                           });
            host.Description.Behaviors.Add(new NServiceErrorBehaviour
                                           {
                                               IncludeExceptionDetails = true
                                           });
            NSingleton<NTrace>.Instance().Info("Behaviours set.");

            try
            {
                host.Open();
                // Blocks until Enter, and Close runs only after that; a throw from Open or Close
                // lands in the catch below.
                Console.ReadLine();
                host.Close();
            }
            catch (Exception ex)
            {
                NSingleton<NTrace>.Instance().Error(String.Format("Service host failed. Detail is : " + Environment.NewLine + "{0}", ex));
            }


            NSingleton<NTrace>.Instance().Info("Press enter to terminate app...");
            // The second wait keeps the console, and any logged failure, visible until Enter is
            // pressed.
            Console.ReadLine();
        }
    }
}
