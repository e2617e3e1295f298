using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.ServiceModel;
using Dorlevel.Framework.Service;
using Dorlevel.Framework.SsoService.SsoContracts.Interfaces;
using Dorlevel.Services.SsoService;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace SetupBA.Tests
{
    /// <summary>
    /// One folder of the SQL Server stand-in for the run and the SSO stand-in hosted in this process on a
    /// free port, its app settings starting with the (null, null) entry the product's services read.
    /// </summary>
    internal static class SetupEnvironment
    {
        public static readonly string Folder = Path.Combine(Path.GetTempPath(), "setupba-" + Guid.NewGuid().ToString("N"));
        public static readonly string SettingsFile = Path.Combine(Folder, "appsettings.json");
        public static readonly string SsoAddress;
        private static readonly ServiceHost Host;

        static SetupEnvironment()
        {
            Directory.CreateDirectory(Folder);
            Environment.SetEnvironmentVariable("SQLSERVER_DATA_DIR", Path.Combine(Folder, "data"));
            File.WriteAllText(SettingsFile, "[{\"AppId\":null,\"SubAppId\":null,\"Settings\":\"{\\\"SsoServiceAddr\\\":\\\"//127.0.0.1:2023/DorlevelSsoService\\\",\\\"LoginTimeout\\\":20}\"}]");
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            SsoAddress = "127.0.0.1:" + port + "/DorlevelSsoService";
            var address = "net.tcp://" + SsoAddress;
            Host = new ServiceHost(new SsoServiceImpl(new SsoStore(Path.Combine(Folder, "users.json"), SettingsFile), address), new Uri(address));
            Host.AddServiceEndpoint(typeof(ISsoServiceImpl), NWcfServiceUtils.InitNetTCPBinding(), "");
            Host.Open();
        }

        /// <summary>A folder of its own under the run's folder.</summary>
        public static string NewFolder(string name)
        {
            var folder = Path.Combine(Folder, name + "-" + Guid.NewGuid().ToString("N").Substring(0, 8));
            Directory.CreateDirectory(folder);
            return folder;
        }
    }
}
