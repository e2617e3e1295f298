/*
 * Windows-service variant of the console host. NWindowsService calls these overrides to name the
 * service, build the net.tcp address, create a ServiceHost for ReportService, add the TCP endpoint
 * and behaviours, and configure the database. ConsoleExec.Init performs the same steps in
 * sequence.
 */
#region

using System;
using System.ServiceModel;
using System.ServiceModel.Description;
using Dorlevel.Framework.Service;
using Dorlevel.Framework.Types;
using Dorlevel.Services.Report.Business;
using Dorlevel.Services.Report.Contracts;
using Dorlevel.Services.Report.Contracts.Interfaces;
using Dorlevel.Services.Report.Contracts.Settings;
using NReportServiceSettings = Dorlevel.Services.Report.Contracts.Settings.ReportServiceAppSettings;

#endregion

namespace Dorlevel.Services.Report.Service
{
    class ReportWindowsService : NWindowsService
    {
        protected override string GetServiceName()
        {
            // The same text the installer returns as its base service name.
            return "Dorlevel Report Service";
        }

        protected override string GetEndpointAddress()
        {
            // Built the same way as in ConsoleExec, so both hosts use the same configured address.
            return "net.tcp:" + ReportServiceAppSettings.ReportServiceSettings().ReportServiceAddr;
        }

        protected override void InitializeBehaviours(ServiceHost Host)

        {
            // The same two behaviours as the console host, with HttpGetEnabled off and
            // IncludeExceptionDetails on.
            Host.Description.Behaviors.Add(new ServiceMetadataBehavior
                                           {
                                               HttpGetEnabled = false
                                           });

            Host.Description.Behaviors.Add(new NServiceErrorBehaviour
                                           {
                                               IncludeExceptionDetails = true
                                           });
        }

        protected override void InitializeEndpoints(ServiceHost Host,
                                                    string address)
        {
            // The empty relative address binds the endpoint at the host's base address.
            Host.AddServiceEndpoint(typeof(IReportService),
                                    NWcfServiceUtils.InitNetTCPBinding(),
                                    "");
        }

        protected override ServiceHost InitializeServiceHost(string address)

        {
            // The address must be an absolute URI, or the Uri constructor throws
            // UriFormatException.
            return new ServiceHost(typeof(ReportService),
                                   new Uri(address));
        }

        protected override void StartService()
        {
        }

        protected override void StopService()
        {
        }

        protected override void DALConfigure()
        {
            // The same database setup that ConsoleExec.Init runs first.
            DbConfigurator.Configure();
        }
    }
}
