/*
 * Drives the installer custom actions through Session objects that NewSession fills, then checks
 * what they did to the SQL Server catalog in ConnectionString and to the settings file that
 * SetupEnvironment exposes. NewSession supplies the connection string, the SSO address, the report
 * port, a program files folder and two features, and a test may change or clear entries
 * afterwards. Most tests call an action first with input that must make it do nothing, then with a
 * full session, and compare the two outcomes. SettingsHelper keeps what GetSettings read in static
 * members, so the migration test reads them back after each call.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using DbSetup;
using Dorlevel.Services.Setup.CustomActions;
using Microsoft.Deployment.WindowsInstaller;
using Newtonsoft.Json.Linq;
using Xunit;

namespace SetupBA.Tests
{
    /// <summary>
    /// 038's custom actions on an installer session, against the SSO stand-in and the SQL Server stand-in.
    /// The actions keep one operations object for the process, so they all share one connection string.
    /// </summary>
    public class CustomActionTests
    {
        /// <summary>
        /// Shared by the sessions NewSession builds and by TableExists, so the table checks look in
        /// the same catalog the actions wrote to.
        /// </summary>
        private const string ConnectionString = "Data Source=.;Initial Catalog=CADB;User ID=sa";

        /// <summary>
        /// reportService becomes the second state given for reportServiceFeature, whose first state
        /// is always Absent; the test that expects no report scripts to run passes Absent for both.
        /// </summary>
        private static Session NewSession(InstallState reportService = InstallState.Local)
        {
            var session = new Session();
            session["CONNECTIONSTRING"] = ConnectionString;
            session["SSOSERVICEURL"] = SetupEnvironment.SsoAddress;
            session["REPORTPORT"] = "8090";
            session["ProgramFilesFolder"] = SetupEnvironment.NewFolder("programfiles");
            session.Features.Add("stsFeature", InstallState.Local, InstallState.Local);
            session.Features.Add("reportServiceFeature", InstallState.Absent, reportService);
            return session;
        }

        private static JObject SavedSsoSettings()
        {
            // The file holds a JSON array, and the assertions read the entry whose AppId and
            // SubAppId are both JSON null; First throws InvalidOperationException when no such
            // entry exists, which fails the test.
            var entry = JArray.Parse(File.ReadAllText(SetupEnvironment.SettingsFile)).First(e => e["AppId"].Type == JTokenType.Null && e["SubAppId"].Type == JTokenType.Null);
            // Settings is stored as a JSON string inside the entry, so it is parsed a second time
            // to reach its properties.
            return JObject.Parse((string)entry["Settings"]);
        }

        private static string ScriptFolder(string table)
        {
            var folder = SetupEnvironment.NewFolder("report-scripts");
            // One script that creates a table named by the caller, ended by a GO batch separator,
            // so each test can tell through TableExists whether its own folder's scripts ran.
            File.WriteAllText(Path.Combine(folder, "001.sql"), "CREATE TABLE [dbo].[" + table + "] ([Id] [int] IDENTITY(1,1) NOT NULL, CONSTRAINT [PK_" + table + "] PRIMARY KEY CLUSTERED ([Id] ASC))\r\nGO\r\n");
            return folder;
        }

        private static bool TableExists(string table)
        {
            // Opens its own connection to the shared catalog, and the table name travels as a
            // parameter, not as part of the SQL text.
            using (var connection = new System.Data.SqlClient.SqlConnection(ConnectionString))
            using (var command = new System.Data.SqlClient.SqlCommand("SELECT COUNT(*) FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = @name", connection))
            {
                command.Parameters.AddWithValue("@name", table);
                connection.Open();
                // ExecuteScalar returns the count as an object, so it is converted first; any
                // count above zero counts as found, in whatever schema.
                return Convert.ToInt32(command.ExecuteScalar()) > 0;
            }
        }

        [Fact]
        public void ExecuteServiceScriptsCreatesTheMissingDocumentDatabase()
        {
            // SQLSERVER_DATA_DIR must be set, or Path.Combine gets null and throws
            // ArgumentNullException; deleting the file first means its later existence can only
            // come from this test's action.
            var documentDb = Path.Combine(Environment.GetEnvironmentVariable("SQLSERVER_DATA_DIR"), "netdocument.db");
            if (File.Exists(documentDb)) File.Delete(documentDb);

            var unset = NewSession();
            // With CONNECTIONSTRING cleared, the action must still return Success and create no
            // document database file.
            unset["CONNECTIONSTRING"] = null;
            Assert.Equal(ActionResult.Success, CustomActions.ExecuteServiceScripts(unset));
            Assert.False(File.Exists(documentDb));

            Assert.Equal(ActionResult.Success, CustomActions.ExecuteServiceScripts(NewSession()));

            // A separate SqlServerOperations confirms that the second call, with the full session,
            // created the document database.
            Assert.True(new SqlServerOperations(ConnectionString).CheckNetDocumentDb());
        }

        [Fact]
        public void ReportServiceScriptsRunUnlessTheFeatureIsRemoved()
        {
            // Each session gets its own script folder with a differently named table, so the two
            // outcomes are checked apart.
            var removed = NewSession(InstallState.Absent);
            removed["ReportServiceScriptsFilesPath"] = ScriptFolder("SkippedReports");
            var installed = NewSession();
            installed["ReportServiceScriptsFilesPath"] = ScriptFolder("InstalledReports");

            Assert.Equal(ActionResult.Success, CustomActions.ExecuteReportServiceScripts(removed));
            Assert.Equal(ActionResult.Success, CustomActions.ExecuteReportServiceScripts(installed));

            // Both calls returned Success, so the missing table shows the action skipped the
            // removed feature's scripts instead of failing on them.
            Assert.False(TableExists("SkippedReports"));
            Assert.True(TableExists("InstalledReports"));
        }

        [Fact]
        public void SetSettingsSavesTheReportAddressAndUnlocksTheLoginAddresses()
        {
            var skipped = NewSession();
            // With ISUSESSOSERVICE set to false, the settings file must be left unchanged,
            // compared as text read before and after the call.
            skipped["ISUSESSOSERVICE"] = "false";
            var before = File.ReadAllText(SetupEnvironment.SettingsFile);
            Assert.Equal(ActionResult.Success, CustomActions.SetSettingsInsertProducts(skipped));
            Assert.Equal(before, File.ReadAllText(SetupEnvironment.SettingsFile));

            Assert.Equal(ActionResult.Success, CustomActions.SetSettingsInsertProducts(NewSession()));

            var saved = SavedSsoSettings();
            // Built from the machine name and the REPORTPORT value 8090 that NewSession put in the
            // session.
            Assert.Equal("//" + Environment.MachineName + ":8090/DorlevelReportService", (string)saved["ReportServiceAddr"]);
            Assert.Equal("//127.0.0.1:2023/DorlevelSsoService", (string)saved["SsoServiceAddr"]);
            Assert.Equal(@"Log\Log.txt", (string)saved["TraceSettings"]["FileLogPath"]);
            // Both login address settings must come out with Readonly false in their metadata.
            Assert.False((bool)saved["Metadata"]["SsoLoginAddress"]["SettingAttribute"]["Readonly"]);
            Assert.False((bool)saved["Metadata"]["NtfCometServiceAddr"]["SettingAttribute"]["Readonly"]);
        }

        [Fact]
        public void LegacySettingsAreMigratedAndDatabaseSettingsOverrideThem()
        {
            // A random catalog name means no earlier run has a database there, so the first
            // GetSettings finds no stored settings and has to use the files.
            var catalog = "LEGACY" + Guid.NewGuid().ToString("N").Substring(0, 6);
            var services = SetupEnvironment.NewFolder("services");
            // The service config supplies the connection string, password included, and the
            // ConnectionAddr whose port becomes SettingsHelper.Port.
            File.WriteAllText(Path.Combine(services, "Dorlevel.Services.SsoService.exe.config"),
                "<configuration><appSettings><add key=\"ConnectionString\" value=\"Data Source=.;Initial Catalog=" + catalog + ";User ID=sa;Password=secret\" />" +
                "<add key=\"ConnectionAddr\" value=\"//127.0.0.1:2050/DorlevelSsoService\" /></appSettings></configuration>");
            // Settings.config supplies the password, SSO, e-mail and proxy values that the first
            // GetSettings must map onto SsoAppSettings.
            File.WriteAllText(Path.Combine(services, "Settings.config"),
                "<Settings><PasswordSettings><MinLength>6</MinLength><RepeatInterval>2</RepeatInterval><CaseSensitive>true</CaseSensitive></PasswordSettings>" +
                "<SsoSettings><LogoutTime>30</LogoutTime><StsUrl>http://127.0.0.1/Sts</StsUrl></SsoSettings>" +
                "<EmailSettings><Server>127.0.0.1</Server><Port>25</Port><Password></Password></EmailSettings>" +
                "<ProxySettings><ProxyAddress>http://127.0.0.1:3128</ProxyAddress></ProxySettings></Settings>");
            var session = NewSession();
            session["ServiceFilesPath"] = services;

            // First read: the catalog has no settings rows yet, so every value comes from the two
            // files in ServiceFilesPath.
            SettingsHelper.GetSettings(session);

            var migrated = SettingsHelper.SsoAppSettings;
            Assert.Equal("2050", SettingsHelper.Port);
            // LogoutTime 30 under SsoSettings becomes LoginTimeout, and MinLength 6 under
            // PasswordSettings becomes MinPasswordLength.
            Assert.Equal(30, migrated.LoginTimeout);
            Assert.Equal(6, migrated.MinPasswordLength);
            Assert.Equal("http://127.0.0.1/Sts", migrated.SsoLoginAddress);
            Assert.Equal("127.0.0.1", migrated.MailSmtpAddr);
            Assert.Equal("http://127.0.0.1:3128", migrated.ProxyAddress);
            // The full connection string keeps the password taken from the config, while
            // DisplayConnectionString must leave it out.
            Assert.Contains("secret", migrated.ConnectionString);
            Assert.DoesNotContain("secret", migrated.DisplayConnectionString);

            // Connects to the catalog named in the legacy config, creates the SSO tables and
            // stores one settings row with AppId and SubAppId null, its JSON encoded as UTF-16
            // bytes.
            var operations = new SqlServerOperations("Data Source=.;Initial Catalog=" + catalog + ";User ID=sa");
            operations.CreateSsoTables();
            operations.InsertSsoAppSettings(null, null, Encoding.Unicode.GetBytes("{\"SsoServiceAddr\":\"//127.0.0.1:2099/DorlevelSsoService\",\"LoginTimeout\":45,\"LicenseServerUrl\":\"http://elsewhere/\"}"));

            // Second read: the stored row now takes precedence over the files.
            SettingsHelper.GetSettings(session);

            // LoginTimeout 45 and port 2099 come from the row, while the row's LicenseServerUrl is
            // not taken over; FileLogPath, which the row lacks, still gets the same value
            // SetSettingsInsertProducts saved.
            Assert.Equal(45, SettingsHelper.SsoAppSettings.LoginTimeout);
            Assert.Equal("2099", SettingsHelper.Port);
            Assert.Equal("https://license-server.example/LicenseService", SettingsHelper.SsoAppSettings.LicenseServerUrl);
            Assert.Equal(@"Log\Log.txt", SettingsHelper.SsoAppSettings.TraceSettings.FileLogPath);
        }
    }
}
