using System;
using System.Configuration;
using System.Data.SqlClient;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.ServiceModel;
using System.Threading;
using DbSetup;
using Dorlevel.Framework.Service;
using Dorlevel.Framework.SsoService.SsoContracts.Interfaces;
using Dorlevel.Services.Document.Contracts.Interfaces;
using Dorlevel.Services.Document.Service;
using Dorlevel.Services.Report.Contracts.Interfaces;
using Dorlevel.Services.SsoService;
using Xunit;

namespace Services.Tests
{
    /// <summary>
    /// On free local ports: the SSO stand-in (users admin/admin id 1, user/user id 2; main settings with the
    /// Dorlevel connection string and the two services' addresses), the report service started as its program
    /// is ("Dorlevel.Services.Report.Service.exe -console") on a database made by the setup's report scripts,
    /// and the document service stand-in. This process's SsoServiceAddr points at the SSO stand-in.
    /// </summary>
    public class ServicesFixture : IDisposable
    {
        public const string ConnectionString = "Data Source=.;Initial Catalog=SERVICESTEST;User ID=sa;Password=sa";
        private readonly ServiceHost _sso, _documents;
        private readonly Process _report;
        private IReportService _channel;
        public readonly string Dir, ReportAddress;

        public ServicesFixture()
        {
            Dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "services-tests-" + Guid.NewGuid().ToString("N"))).FullName;
            var data = Directory.CreateDirectory(Path.Combine(Dir, "data")).FullName;
            Environment.SetEnvironmentVariable("SQLSERVER_DATA_DIR", data);
            string ssoAddress = "//127.0.0.1:" + FreePort() + "/DorlevelSsoService", documentAddress = "//127.0.0.1:" + FreePort() + "/DorlevelDocumentService";
            ReportAddress = "//127.0.0.1:" + FreePort() + "/DorlevelReportService";

            // The database first: under Mono, SQLite writes this process made after opening the SSO host did not reach the file.
            var bin = Path.GetDirectoryName(typeof(ServicesFixture).Assembly.Location);
            new SqlServerOperations(ConnectionString).ExecuteReportServiceScripts(Path.Combine(bin, "ReportServiceScripts"), ConnectionString);
            using (var connection = new SqlConnection(ConnectionString))
            using (var command = connection.CreateCommand())
            {
                connection.Open();
                command.CommandText = "CREATE TABLE EMPLOYEE (ID int NOT NULL, NAME nvarchar(100), DEPT nvarchar(10)); " +
                                      "INSERT INTO EMPLOYEE VALUES (1, N'Ayşe', 'IT'); INSERT INTO EMPLOYEE VALUES (2, 'Mehmet', 'HR'); INSERT INTO EMPLOYEE VALUES (3, 'Ali, Veli', 'IT')";
                command.ExecuteNonQuery();
            }
            File.WriteAllText(Path.Combine(Dir, "users.json"), "[{\"Id\":1,\"Username\":\"admin\",\"Password\":\"admin\",\"NameSurname\":\"Admin\",\"IsAdmin\":true,\"IsEnabled\":true}," +
                "{\"Id\":2,\"Username\":\"user\",\"Password\":\"user\",\"NameSurname\":\"Deneme\",\"IsAdmin\":false,\"IsEnabled\":true}," +
                "{\"Id\":3,\"Username\":\"other\",\"Password\":\"other\",\"NameSurname\":\"Other\",\"IsAdmin\":false,\"IsEnabled\":true}]");
            var settings = "{\"SsoServiceAddr\":\"" + ssoAddress + "\",\"ConnectionString\":\"" + ConnectionString + "\",\"ReportServiceAddr\":\"" + ReportAddress + "\",\"DocumentServiceAddr\":\"" + documentAddress + "\"}";
            File.WriteAllText(Path.Combine(Dir, "appsettings.json"), "[{\"AppId\":null,\"SubAppId\":null,\"Settings\":" + Newtonsoft.Json.JsonConvert.ToString(settings) + "}]");
            _sso = Host(new SsoServiceImpl(new SsoStore(Path.Combine(Dir, "users.json"), Path.Combine(Dir, "appsettings.json")), "net.tcp:" + ssoAddress), typeof(ISsoServiceImpl), "net.tcp:" + ssoAddress);
            // Mono hands out a new AppSettings collection on every read: the setting goes into its loaded configuration.
            var configSystem = typeof(ConfigurationManager).GetField("configSystem", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
            var configuration = (Configuration)configSystem.GetType().GetProperty("Configuration", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(configSystem);
            configuration.AppSettings.Settings.Remove("SsoServiceAddr");
            configuration.AppSettings.Settings.Add("SsoServiceAddr", ssoAddress);

            _documents = Host(new DocumentServiceImpl(new DocumentStore(Path.Combine(Dir, "documents"))), typeof(IDocumentService), "net.tcp:" + documentAddress);

            var program = Directory.CreateDirectory(Path.Combine(Dir, "report")).FullName;
            foreach (var file in Directory.GetFiles(bin))
                if (file.EndsWith(".dll") || file.EndsWith(".exe")) File.Copy(file, Path.Combine(program, Path.GetFileName(file)));
            File.WriteAllText(Path.Combine(program, "Dorlevel.Services.Report.Service.exe.config"),
                "<?xml version=\"1.0\"?><configuration><appSettings><add key=\"SsoServiceAddr\" value=\"" + ssoAddress + "\" /></appSettings></configuration>");
            var start = new ProcessStartInfo("mono", "Dorlevel.Services.Report.Service.exe -console")
            {
                WorkingDirectory = program, UseShellExecute = false, RedirectStandardInput = true, RedirectStandardOutput = true, RedirectStandardError = true
            };
            start.EnvironmentVariables["SQLSERVER_DATA_DIR"] = data;
            _report = Process.Start(start);
            _report.OutputDataReceived += (s, e) => { };
            _report.ErrorDataReceived += (s, e) => { };
            _report.BeginOutputReadLine();
            _report.BeginErrorReadLine();
            for (var i = 0; _channel == null; i++)
            {
                try
                {
                    _channel = Connect();
                }
                catch (Exception) when (i < 100)
                {
                    Thread.Sleep(200);
                }
            }
        }

        /// <summary>
        /// An operation on the run's channel to the report service; a channel that failed is replaced (a fault answer
        /// leaves it open). One channel, as the product's clients keep theirs: Mono's net.tcp listener loses a
        /// connection that it accepts while it still ends another session (a closed channel's, or a bare TCP probe's),
        /// and the client then waits for the preamble's answer for good.
        /// </summary>
        public T Report<T>(Func<IReportService, T> operation)
        {
            if (((ICommunicationObject)_channel).State != CommunicationState.Opened)
            {
                ((ICommunicationObject)_channel).Abort();
                _channel = Connect();
            }
            return operation(_channel);
        }

        private IReportService Connect()
        {
            var channel = new ChannelFactory<IReportService>(NWcfServiceUtils.InitNetTCPBinding(), new EndpointAddress("net.tcp:" + ReportAddress)).CreateChannel();
            ((ICommunicationObject)channel).Open();
            return channel;
        }

        private static ServiceHost Host(object service, Type contract, string address)
        {
            var host = new ServiceHost(service, new Uri(address));
            host.AddServiceEndpoint(contract, NWcfServiceUtils.InitNetTCPBinding(), "");
            host.Description.Behaviors.Add(new NServiceErrorBehaviour { IncludeExceptionDetails = true });
            host.Open();
            return host;
        }

        private static int FreePort()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        public void Dispose()
        {
            if (!_report.HasExited) _report.Kill();
            _documents.Close();
            _sso.Close();
        }
    }

    [CollectionDefinition("services")]
    public class ServicesCollection : ICollectionFixture<ServicesFixture>
    {
    }
}
