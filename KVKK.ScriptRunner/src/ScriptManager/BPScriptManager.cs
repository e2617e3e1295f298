using KVKK.DataAccess.Version;
using KVKK.Entity.File;
using KVKK.Lib.Configuration;
using KVKK.Lib.Constants;
using KVKK.Lib.Extensions;
using KVKK.Lib.Logger;
using System;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;

namespace KVKK.ScriptRunner.ScriptManager
{
    /// <summary>
    /// Brings a BP database to KVKKConstants.KVKKVersion: creates the version table, KVKK's
    /// tables (once per database) and the work area's views (once per work area, or again after a
    /// saved configuration), and records the version with the work area. Where the product's own
    /// tables are missing (a fresh database here), it first creates the demo product database.
    /// </summary>
    public class BPScriptManager
    {
        private readonly IVersionRepository _versionRepository = new VersionRepository();

        public void ManageScriptVersion()
        {
            if (!_versionRepository.VersionTableExists())
            {
                _versionRepository.CreateVersionTable();
            }

            var versions = _versionRepository.GetAll();
            if (!TableExists("L_CAPIUSER"))
            {
                RunScript("BP.Demo.sql");
            }
            if (!versions.Any())
            {
                RunScript("KVKK.sql");
            }

            bool installed = versions.Any(v => v.WorkArea == AppConfiguration.WorkArea && v.Version == KVKKConstants.KVKKVersion);
            if (!installed || AppConfiguration.ShouldRunWorkAreaBasedScripts)
            {
                RunScript("BP.WorkArea.sql");
                _versionRepository.Save(new VersionEntity { Version = KVKKConstants.KVKKVersion, WorkArea = AppConfiguration.WorkArea, InstallDate = DateTime.Now });
                AppConfiguration.ShouldRunWorkAreaBasedScripts = false;
                Logger._log.Info("KVKK scripts " + KVKKConstants.KVKKVersion + " installed for work area " + AppConfiguration.WorkArea);
            }
        }

        private static bool TableExists(string tableName)
        {
            using (var connection = new SqlConnection(AppConfiguration.KvkkConnectionString))
            {
                connection.Open();
                return connection.NQuery<int>("SELECT COUNT(*) FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = @tableName", new { tableName }).First() > 0;
            }
        }

        /// <summary>Runs an embedded script batch by batch (GO lines), with $V(Firm) as the work area.</summary>
        private static void RunScript(string name)
        {
            string script;
            using (var stream = typeof(BPScriptManager).Assembly.GetManifestResourceStream("KVKK.ScriptRunner.Scripts." + name))
            using (var reader = new StreamReader(stream))
            {
                script = reader.ReadToEnd().Replace("$V(Firm)", AppConfiguration.WorkArea);
            }

            using (var connection = new SqlConnection(AppConfiguration.KvkkConnectionString))
            {
                connection.Open();
                foreach (var batch in Regex.Split(script, @"^\s*GO\s*$", RegexOptions.Multiline | RegexOptions.IgnoreCase).Where(b => b.Trim().Length > 0))
                {
                    connection.NExecute(batch);
                }
            }
        }
    }
}
