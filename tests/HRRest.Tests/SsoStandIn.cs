/*
 * Starts one SSO service per test process on a loopback port picked at run time, seeded with two
 * users, and points the API's SsoServiceAddr at it. Ensure holds a lock and returns early once a
 * host exists, so every fixture shares the same service. Setting writes into the application
 * configuration the runtime has loaded, reaching it through private members by reflection. Because
 * it is public, tests can use it for other keys as well.
 */
using System;
using System.Configuration;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.ServiceModel;
using Dorlevel.Framework.Service;
using Dorlevel.Framework.SsoService.SsoContracts.Interfaces;
using Dorlevel.Services.SsoService;

namespace HRRest.Tests
{
    /// <summary>
    /// The SSO stand-in, hosted in the test process on a free 127.0.0.1 port with two users
    /// (admin/admin, deniz/deniz); the API's SsoServiceAddr setting points at it.
    /// </summary>
    public static class SsoStandIn
    {
        private static readonly object Sync = new object();
        private static ServiceHost _host;

        public static void Ensure()
        {
            lock (Sync)
            {
                if (_host != null) return;
                // Binding to port 0 lets the OS choose an unused port. The number is read back
                // from the endpoint, and the listener then releases the port for the service host.
                var probe = new TcpListener(IPAddress.Loopback, 0);
                probe.Start();
                var port = ((IPEndPoint)probe.LocalEndpoint).Port;
                probe.Stop();
                var address = $"net.tcp://127.0.0.1:{port}/DorlevelSsoService";

                // A random folder name keeps each run's users and settings files apart from those
                // of earlier runs.
                var folder = Path.Combine(Path.GetTempPath(), "hrrest-sso-" + Path.GetRandomFileName());
                Directory.CreateDirectory(folder);
                var users = Path.Combine(folder, "users.json");
                File.WriteAllText(users, "[{ \"Id\": 1, \"Username\": \"admin\", \"Password\": \"admin\", \"NameSurname\": \"Admin\", \"IsAdmin\": true, \"IsEnabled\": true }," +
                    " { \"Id\": 2, \"Username\": \"deniz\", \"Password\": \"deniz\", \"NameSurname\": \"Deniz\", \"IsEnabled\": true }]");
                var settings = Path.Combine(folder, "appsettings.json");
                File.WriteAllText(settings, "[]");

                _host = new ServiceHost(new SsoServiceImpl(new SsoStore(users, settings), address), new Uri(address));
                _host.AddServiceEndpoint(typeof(ISsoServiceImpl), NWcfServiceUtils.InitNetTCPBinding(), "");
                // The host is opened before the address is published, so the API never sees an
                // address with nothing listening yet.
                _host.Open();

                Setting("SsoServiceAddr", address);
            }
        }

        /// <summary>The runner's configuration is not the API's: Mono's loaded configuration takes the setting.</summary>
        public static void Setting(string key, string value)
        {
            var system = typeof(ConfigurationManager).GetField("configSystem", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
            var configuration = (Configuration)system.GetType().GetProperty("Configuration", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(system);
            // Removing the key first lets a setting be written again with a new value instead of
            // being added a second time.
            configuration.AppSettings.Settings.Remove(key);
            configuration.AppSettings.Settings.Add(key, value);
        }
    }
}
