// Stand-in for the product's NDF management service (not in the repo): its net.tcp host.
using System;
using System.ServiceModel;
using System.Xml;
using Dorlevel.Framework.Service;
using NDF.Service.Contracts.Services;

namespace NDF.ManagementService
{
    public static class NdfServiceHost
    {
        /// <summary>
        /// Opens the service at address with the binding the 026 client uses: net.tcp without
        /// security, streamed, no limit on the received size. ssoAddress: the SSO service (null: the
        /// SsoServiceAddr setting).
        /// </summary>
        public static ServiceHost Open(NdfStore store, string address, string ssoAddress)
        {
            NdfSsoClient.Address = ssoAddress;
            var binding = new NetTcpBinding(SecurityMode.None)
            {
                TransferMode = TransferMode.Streamed,
                MaxReceivedMessageSize = long.MaxValue,
                MaxBufferSize = 65536,
                ReaderQuotas = XmlDictionaryReaderQuotas.Max
            };
            var host = new ServiceHost(new NdfManagementServiceImpl(store), new Uri(address));
            host.AddServiceEndpoint(typeof(INDFManagementService), binding, "");
            host.Description.Behaviors.Add(new NServiceErrorBehaviour { IncludeExceptionDetails = true });
            host.Open();
            return host;
        }
    }
}
