/*
 * Windows Installer custom actions that prepare the database and push service settings to the SSO
 * service during setup. Each database entry point reads CONNECTIONSTRING from the session. On
 * first use it picks an operations object by looking for "INITIAL CATALOG" in that string, and
 * caches it in a static field that later actions in the same process reuse.
 * SetSettingsInsertProducts reads the SSO application settings through the SSO client, fills in
 * the local report address and default tracing, clears two metadata read-only flags and saves the
 * result back. The private dependency helpers match the database server's process to a Windows
 * service through WMI and store its name in SRVDEP.
 */
using System;
using System.Data.Common;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DbSetup;
using Microsoft.Deployment.WindowsInstaller;
using Dorlevel.Framework.Diagnostics.Tracing;
using Dorlevel.Framework.Settings;
using Dorlevel.Framework.SsoService.SsoClient;
using Dorlevel.Framework.SsoService.SsoContracts.DTO;
using Dorlevel.Framework.SsoService.SsoContracts.Interfaces;
using Dorlevel.Framework.SsoService.SsoContracts.Response;
using Dorlevel.Framework.Utils.Extensions;
using Dorlevel.NetFlow.Service.Contracts.Settings;
using Dorlevel.Services.NtfService.Contracts.Settings;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Dorlevel.Services.Setup.CustomActions;
using Dorlevel.Framework.SsoService.SsoContracts.Security;

namespace Dorlevel.Services.Setup.CustomActions
{
    public class CustomActions
    {
        public static SsoAppSettings SsoAppSettings;
        public static NtfSettings NtfSettings;
        public static WFServiceSettings WFServiceSettings;
        public static WFDesignerSettings WFDesignerSettings;
        public static DbSetup.IDbOperations DbOperations;
        public static OldServiceSettings OldServiceSettings;
        public static string ConnectionString;
        public static string OldSettingsPath;
        public static string Port = "2023";
        public static int CheckExpiredLoginTime = 20;
        public static int DbTpye = 0;
        /// <summary>
        /// Entry point for writing SSO settings. The connection string is parsed into a builder
        /// first, so a malformed CONNECTIONSTRING fails here with a parse exception before any SSO
        /// call is made.
        /// </summary>
        [CustomAction]
        public static ActionResult SetSettingsInsertProducts(Session session)
        {
            try
            {
                var builder = new DbConnectionStringBuilder
                {
                    ConnectionString = session["CONNECTIONSTRING"],
                };
                // Passes the cached operations object, which may still be null; SetSettings then
                // builds its own local one from the session's connection string, and the static
                // field is not updated by that.
                SetSettings(session, _dbOperations, builder);
            }
            catch (Exception ex)
            {
                // Message, inner exception and stack trace go into one modal dialog; returning
                // Failure tells the installer the action failed.
                MessageBox.Show(ex.Message + Environment.NewLine + ex.InnerException + Environment.NewLine + ex.StackTrace, "Error : SetSettingsInsertProducts", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return ActionResult.Failure;
            }

            return ActionResult.Success;
        }

        /// <summary>
        /// Creates the main database when it does not exist yet. Example: "Data Source=SRV;Initial
        /// Catalog=App" contains INITIAL CATALOG after upper-casing, so SqlServerOperations is
        /// chosen; a string without that key gets OracleOperations.
        /// </summary>
        [CustomAction]
        public static ActionResult ExecuteServiceScripts(Session session)
        {
            try
            {
                var connectionString = session["CONNECTIONSTRING"];
                // A missing CONNECTIONSTRING property (Windows Installer reads it as empty) counts as
                // success, so installs without a database configured skip script execution.
                if (string.IsNullOrEmpty(connectionString))
                {
                    return ActionResult.Success;
                }

                // Created only once per process; a later call with a different CONNECTIONSTRING
                // still reuses the first object.
                if (_dbOperations == null)
                {
                    if (!connectionString.ToUpperInvariant().Contains("INITIAL CATALOG"))
                    {
                        _dbOperations = new OracleOperations(connectionString);
                    }
                    else
                    {
                        _dbOperations = new SqlServerOperations(connectionString);
                    }
                }

                if (!_dbOperations.CheckNetDocumentDb())
                {
                    // Both arguments are the same Db folder under the session's
                    // ProgramFilesFolder.
                    _dbOperations.CreateNetDocumentDb(Path.Combine(session["ProgramFilesFolder"], @"Dorlevel\Db"), Path.Combine(session["ProgramFilesFolder"], @"Dorlevel\Db"));
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message + Environment.NewLine + ex.InnerException + Environment.NewLine + ex.StackTrace, "Error : ExecuteServiceScripts", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return ActionResult.Failure;
            }

            return ActionResult.Success;
        }

        /// <summary>
        /// Runs the report service scripts only when the report feature is requested and a script
        /// path is set; each skip returns Success so the install continues.
        /// </summary>
        [CustomAction]
        public static ActionResult ExecuteReportServiceScripts(Session session)
        {
            try
            {
                var connectionString = session["CONNECTIONSTRING"];
                if (string.IsNullOrEmpty(connectionString))
                {
                    return ActionResult.Success;
                }

                // The operations object is created before the feature check, so it exists in the
                // cache even when the scripts are skipped.
                if (_dbOperations == null)
                {
                    if (!connectionString.ToUpperInvariant().Contains("INITIAL CATALOG"))
                    {
                        _dbOperations = new OracleOperations(connectionString);
                    }
                    else
                    {
                        _dbOperations = new SqlServerOperations(connectionString);
                    }
                }

                // Only a request state of Absent skips here; every other state, including Unknown,
                // falls through to the path check.
                if (session.Features["reportServiceFeature"].RequestState == InstallState.Absent)
                {
                    return ActionResult.Success;
                }

                var scriptsPath = session["ReportServiceScriptsFilesPath"];
                if (string.IsNullOrEmpty(scriptsPath))
                {
                    return ActionResult.Success;
                }

                // The connection string is passed again alongside the object already built from
                // it.
                _dbOperations.ExecuteScripts(scriptsPath, connectionString);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message + Environment.NewLine + ex.InnerException + Environment.NewLine + ex.StackTrace, "Error : ExecuteReportServiceScripts", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return ActionResult.Failure;
            }

            return ActionResult.Success;
        }

        /// <summary>
        /// Shared by every custom action in this class; stays null until ExecuteServiceScripts or
        /// ExecuteReportServiceScripts sees a non-empty connection string.
        /// </summary>
        private static DbSetup.IDbOperations _dbOperations = null;

        /// <summary>
        /// Writes the local report address and default tracing into the SSO application settings.
        /// The SSO client's endpoint is set before the GetAppSettings and SaveAppSettings calls
        /// below, which go through the same client. A failed read or save throws, and the caller
        /// turns that into a Failure result.
        /// </summary>
        private static void SetSettings(Session session, DbSetup.IDbOperations _dbOperations, DbConnectionStringBuilder builder)
        {
            // Skips everything only when ISUSESSOSERVICE is assigned and reads as false;
            // Convert.ToBoolean accepts only "true" or "false" in any case, so a value such as "1"
            // throws and fails the action.
            if (session["ISUSESSOSERVICE"].Assigned() && !Convert.ToBoolean(session["ISUSESSOSERVICE"]))
            {
                return;
            }

            SsoAppSettings appSettings = null;
            var connectionString = session["CONNECTIONSTRING"];
            string loginAddress = "";
            var reportServiceAddress = "";
            var documentServiceAddress = "";
            var hdLogServiceAddress = "";
            // Example: SSOSERVICEURL "HOST:2023/Sso" gives "//HOST:2023/Sso".
            loginAddress = "//" + session["SSOSERVICEURL"];
            // set sso client base address
            DbSetup.SsoCustomClient.SetSSOEndPointAddress(loginAddress);

            // Unknown is excluded as well as Absent, so the address is set only when the report
            // feature has a definite install request.
            if (session.Features["reportServiceFeature"].RequestState != InstallState.Absent && session.Features["reportServiceFeature"].RequestState != InstallState.Unknown)
            {
                // Example: machine "APP01" with REPORTPORT 8090 gives
                // "//APP01:8090/DorlevelReportService".
                reportServiceAddress = "//" + Environment.MachineName + ":" + session["REPORTPORT"] + "/DorlevelReportService";
            }

            // Assigns the parameter, not the static field, so the cached object stays as it was.
            if (_dbOperations == null)
            {
                if (!connectionString.ToUpperInvariant().Contains("INITIAL CATALOG"))
                {
                    _dbOperations = new OracleOperations(connectionString);
                }
                else
                {
                    _dbOperations = new SqlServerOperations(connectionString);
                }
            }

            var result = SsoCustomClient.Instance().GetAppSettings(null, null);

            // A null settings payload is treated like a failed call, even when the result code
            // says Success.
            if (result.AppSettingsDTO == null || result.ResultCode != Dorlevel.Framework.SsoService.SsoContracts.Enums.ResultCodes.Success)
            {
                throw new Exception("SSO Servis ayarlari okunamadi. SSO servisinizin çalistigindan emin olun.");
            }

            var serializer = new NJsonSettingSerializer(typeof(SsoAppSettings))
            {
                JsonData = result.AppSettingsDTO.Settings
            };

            appSettings = (SsoAppSettings)serializer.Deserialize();

            // Empty strings leave the stored values untouched; hdLogServiceAddress and
            // documentServiceAddress are still empty here, so only the report address can be
            // overwritten.
            if (reportServiceAddress.Length > 0)
            {
                appSettings.ReportServiceAddr = reportServiceAddress;
            }

            if (hdLogServiceAddress.Length > 0)
            {
                appSettings.HDLogServiceAddr = hdLogServiceAddress;
            }

            if (documentServiceAddress.Length > 0)
            {
                appSettings.DocumentServiceAddr = documentServiceAddress;
            }

            // Trace settings are used by ssoService, wfservice, wfdesigner. if not exists add default setting.
            if (appSettings.TraceSettings == null || string.IsNullOrEmpty(appSettings.TraceSettings.FileLogPath))
            {
                appSettings.TraceSettings = new NTraceSettings
                {
                    EnableFileLog = true,
                    FileLogPath = @"Log\Log.txt",
                    FileMaxCount = 10,
                    FileMaxSize = 10,
                    AutoFlush = true,
                    TraceLevel = NTraceLevel.Off
                };
            }

            if (appSettings != null)
            {
                var jSonSettingSerializer = new NJsonSettingSerializer(typeof(SsoAppSettings));

                jSonSettingSerializer.Serialize(appSettings);

                // Round-trips through JObject so metadata flags can be edited directly; if either
                // metadata path is missing, indexing the null token throws and the action fails.
                var jObject = JObject.Parse(jSonSettingSerializer.JsonData);

                jObject["Metadata"]["SsoLoginAddress"]["SettingAttribute"]["Readonly"] = false;

                jObject["Metadata"]["NtfCometServiceAddr"]["SettingAttribute"]["Readonly"] = false;

                // The null AppId and SubAppId mirror the null ids used for the read above.
                var justToBeSure = SsoCustomClient.Instance().SaveAppSettings(new SsoAppSettingsDTO
                {
                    AppId = null,
                    SubAppId = null,
                    Settings = jObject.ToString()
                });

                if (justToBeSure.ResultCode != Dorlevel.Framework.SsoService.SsoContracts.Enums.ResultCodes.Success)
                {
                    throw new Exception("SetSettings SsoAppSettings" + justToBeSure.ResultMessage);
                }
            }
        }

        /// <summary>
        /// Copies the string's UTF-16 code units as raw bytes in memory order, two per char; "ab"
        /// becomes 4 bytes.
        /// </summary>
        private static byte[] GetBytes(string str)
        {
            byte[] bytes = new byte[str.Length * sizeof(char)];
            Buffer.BlockCopy(str.ToCharArray(), 0, bytes, 0, bytes.Length);
            return bytes;
        }

        /// <summary>
        /// Gets the database server's process id from the operations object and stores the matching
        /// Windows service name in SRVDEP. The branch follows the concrete operations type, so
        /// _dbOperations must be set before this runs.
        /// </summary>
        private static void CreateServiceDependency(Session session)
        {
            var processId = _dbOperations.FindServiceProcessId();
            if (_dbOperations is OracleOperations)
            {
                AddOracleServiceDependency(processId, session);
            }
            else
            {
                AddSqlServiceDependency(processId, session);
            }
        }

        /// <summary>
        /// The id received is compared against the thread ids of every process named "oracle", and
        /// the owning process is the one whose service name is looked up. If several processes
        /// match, the last one wins. No match, or any exception, leaves SRVDEP unchanged.
        /// </summary>
        private static void AddOracleServiceDependency(int threadId, Session session)
        {
            try
            {
                var processId = 0;
                var oracleProcesses = Process.GetProcessesByName("oracle");
                foreach (var process in oracleProcesses.Where(process => process.Threads.Cast<ProcessThread>().Any(thread => thread.Id == threadId)))
                {
                    processId = process.Id;
                }

                if (processId == 0)
                {
                    return;
                }

                var name = GetServiceNameByProcessId(processId);
                // Only names starting with "Oracle" in any case are accepted; an empty name from
                // the lookup fails this test.
                if (name.StartsWith("Oracle", StringComparison.InvariantCultureIgnoreCase))
                {
                    session["SRVDEP"] = name;
                }
            }
            catch
            {
                // ignored
            }
        }

        private static void AddSqlServiceDependency(int processId, Session session)
        {
            try
            {
                // Throws ArgumentException when no process has this id, and the catch then leaves
                // SRVDEP unset.
                Process.GetProcessById(Convert.ToInt32(processId));
                var name = GetServiceNameByProcessId(processId);
                if (name.StartsWith("MSSQL", StringComparison.InvariantCultureIgnoreCase))
                {
                    session["SRVDEP"] = name;
                }
            }
            catch
            {
                // ignored
            }
        }

        /// <summary>
        /// Asks WMI for the Win32_Service entries hosted in the process and returns the first name
        /// found, or an empty string when none match. When several services share one process,
        /// WMI's order decides which name comes first.
        /// </summary>
        private static string GetServiceNameByProcessId(int processId)
        {
            string serviceName = string.Empty;
            var selQuery = new System.Management.SelectQuery("Win32_Service", $"ProcessId={processId}");
            var moSearcher = new System.Management.ManagementObjectSearcher(selQuery);
            // The query already filters on ProcessId; the cast to UInt32 matches the WMI property
            // type, and the comparison with the int promotes both sides.
            foreach (var service in moSearcher.Get().Cast<System.Management.ManagementObject>().Where(service => (UInt32)service["ProcessId"] == processId))
            {
                serviceName = (string)service["Name"];
                break;
            }

            return serviceName;
        }
    }
}
