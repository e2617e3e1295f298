using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Net.Sockets;
using Gui;
using Setup.Common.Actions.ActionResults;
using Setup.Common.DTO;
using Setup.Common.Settings;

namespace Setup.Common
{
    /// <summary>
    /// What the wizard steps ask of the installation: the Dorlevel database and the SSO service it
    /// points at, the licence activations (through the licence server) and the settings of an
    /// earlier install.
    /// </summary>
    public class TigerHRSetupFacade
    {
        // The SSO service's net.tcp port when the address names none.
        private const int DefaultSsoPort = 2023;
        private readonly LicenseServer.LicenseServer _licenseServer = new LicenseServer.LicenseServer();

        public string ConnectionString { get; set; }
        public string SsoServiceUrl { get; set; }

        /// <summary>The database the connection string names holds the Dorlevel tables (DorlevelInfo).</summary>
        public bool IsDorlevelDBExists()
        {
            using (var connection = new SqlConnection(ConnectionString))
            using (var command = new SqlCommand("SELECT COUNT(*) FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = @tableName", connection))
            {
                command.Parameters.AddWithValue("@tableName", "DorlevelInfo");
                connection.Open();
                return Convert.ToInt32(command.ExecuteScalar()) > 0;
            }
        }

        /// <summary>The SSO service answers on its address ("host:port/path", with or without "net.tcp:" and "//").</summary>
        public bool IsSsoServiceOk()
        {
            var address = SsoServiceUrl ?? string.Empty;
            var scheme = address.IndexOf("//", StringComparison.Ordinal);
            if (scheme >= 0)
                address = address.Substring(scheme + 2);
            var slash = address.IndexOf('/');
            if (slash >= 0)
                address = address.Substring(0, slash);
            var colon = address.LastIndexOf(':');
            var host = colon >= 0 ? address.Substring(0, colon) : address;
            var port = colon >= 0 ? int.Parse(address.Substring(colon + 1)) : DefaultSsoPort;
            using (var client = new TcpClient())
            {
                var connect = client.BeginConnect(host, port, null, null);
                if (!connect.AsyncWaitHandle.WaitOne(TimeSpan.FromSeconds(5)))
                    return false;
                try
                {
                    client.EndConnect(connect);
                    return true;
                }
                catch (SocketException)
                {
                    return false;
                }
            }
        }

        /// <summary>Activates the main licence; a refusal throws with the licence server's message.</summary>
        public bool MainLicenseActivationProcess(MainLicenseDTO license, ICollection<ActionResult> results)
        {
            var answer = _licenseServer.ActivateMainLicense(license.MainProductKey, license.Username, license.Password, license.InstalledVersion, license.UpgradeVersion);
            return Accept("MainLicenseActivation", answer, results);
        }

        /// <summary>Activates again the licence of the installed product for the new version.</summary>
        public bool ReactiveMainLicenseActivationProcess(string upgradeVersion, ICollection<ActionResult> results)
        {
            return Accept("MainLicenseReactivation", _licenseServer.ReactivateMainLicense(upgradeVersion), results);
        }

        /// <summary>Each key with null when it was activated, else the licence server's message.</summary>
        public Dictionary<string, string> ActivateModuleLicenses(ModuleActivationDTO activation)
        {
            var answers = new Dictionary<string, string>();
            foreach (var key in activation.LicenseKeys)
            {
                var answer = _licenseServer.ActivateModuleLicense(key, activation.Username, activation.Password, activation.UpgradeVersion);
                answers[key] = answer.Accepted ? null : answer.Message;
            }
            return answers;
        }

        /// <summary>
        /// The settings of an install in the location, from its Web.config (appSettings SsoServiceUrl,
        /// WorkArea, BordroPlusPath and the dorlevel.dal connection); null when there is none.
        /// </summary>
        public TigerHRSetupSettings GetSettings(string location, ICollection<ActionResult> results = null)
        {
            var appSettings = XmlExtensions.GetAppSettingsFromPath(location);
            var connections = XmlExtensions.GetConnectionStringFromPath(location);
            if (appSettings == null || connections == null)
                return null;
            var settings = new TigerHRSetupSettings
            {
                ConnectionString = Value(connections, "ConnectionString"),
                SsoServiceUrl = Value(appSettings, "SsoServiceUrl"),
                WorkArea = Value(appSettings, "WorkArea"),
                BordroPlusPath = Value(appSettings, "BordroPlusPath")
            };
            results?.Add(new ActionResult { Action = "GetSettings", Success = true, Message = location });
            return settings;
        }

        private static string Value(Dictionary<string, string> values, string key)
        {
            string value;
            return values.TryGetValue(key, out value) ? value : null;
        }

        private static bool Accept(string action, LicenseServer.LicenseAnswer answer, ICollection<ActionResult> results)
        {
            results?.Add(new ActionResult { Action = action, Success = answer.Accepted, Message = answer.Message });
            if (!answer.Accepted)
                throw new TigerHRSetupException(answer.Message);
            return true;
        }
    }
}
