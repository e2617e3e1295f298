using System;
using System.Data;
using System.Data.Common;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using Dorlevel.Framework.SsoService.SsoContracts.DTO;

namespace DbSetup
{
    /// <summary>
    /// The database setup steps over ADO.NET; SqlServerOperations and OracleOperations give the
    /// connections and the SQL of their server. The Dorlevel database is the one the connection
    /// string names, the document service's is NetDocument on the same server.
    /// </summary>
    public abstract class DbOperationsBase : IDbOperations
    {
        public const string NetDocumentDbName = "NetDocument";
        /// <summary>The account that the installer creates in a new SsoUser table.</summary>
        protected const string AdminUsername = "admin";

        protected DbOperationsBase(string connectionString)
        {
            ConnectionString = connectionString;
        }

        public string ConnectionString { get; private set; }

        public abstract string CreateSsoUserSql { get; }
        public abstract string InsertAdminSsoUserSql { get; }
        public abstract string CreateSsoAppUserSql { get; }
        public abstract string CreateSsoUserPassSql { get; }
        public abstract string InsertSsoUserPassSql { get; }
        public abstract string InsertSsoAppSettingsSql { get; }
        public abstract string UpdateSsoAppSettingsSql { get; }
        public abstract string CreateDorlevelInfoSql { get; }
        public abstract string CreateSsoLogSql { get; }
        public abstract string CreateSsoAppSettingsSql { get; }
        public abstract string CheckSsoDbUserSql { get; }
        public abstract string CreateSsoDbUserSql { get; }
        public abstract string AlterSsoDbUserSql { get; }
        public abstract string GrantSsoDbUserSql { get; }
        public abstract string CreateNtfMessagesSql { get; }
        public abstract string SsoUserUpdateTrigger { get; }

        /// <summary>Counts the databases named @name on the server.</summary>
        protected abstract string DatabaseExistsSql { get; }
        /// <summary>Counts the tables named @name in the connection's database.</summary>
        protected abstract string TableExistsSql { get; }
        /// <summary>Counts the columns @column of the table @name.</summary>
        protected abstract string ColumnExistsSql { get; }
        protected abstract string AddSsoUserIdColumnSql { get; }
        protected abstract string SelectSsoAppSettingsSql { get; }
        protected abstract string CountSsoAppSettingsSql { get; }
        protected abstract string ServiceProcessIdSql { get; }
        /// <summary>The name the connection string gives the Dorlevel database.</summary>
        protected abstract string DorlevelDbName { get; }
        /// <summary>The user of the connection string, who gets the SSO rights.</summary>
        protected abstract string DbUserName { get; }

        protected abstract DbConnection CreateConnection(string connectionString);
        /// <summary>The connection string of the server itself (no database), for the database list and creation.</summary>
        protected abstract string ServerConnectionString();
        protected abstract string DatabaseConnectionString(string database);
        /// <summary>The statement that creates the database with its data and log files; null where the server has none.</summary>
        protected abstract string CreateDatabaseSql(string name, string dataFile, string logFile);

        public bool SsoUserExists { get; set; }
        public bool DorlevelDbExists { get; set; }
        public bool SsoAppUserExists { get; set; }
        public bool SsoUserPassExists { get; set; }
        public bool DorlevelInfoExists { get; set; }
        public bool NtfMessagesExists { get; set; }
        public bool SsoLogExists { get; set; }
        public bool SsoAppSettingsExists { get; set; }
        public int SsoAppSettingsCount { get; set; }

        public bool TestConnection()
        {
            try
            {
                using (var connection = CreateConnection(ConnectionString))
                {
                    connection.Open();
                    return true;
                }
            }
            catch (DbException)
            {
                return false;
            }
        }

        public bool CheckDorlevelDb()
        {
            DorlevelDbExists = DatabaseExists(DorlevelDbName);
            return DorlevelDbExists;
        }

        public bool CheckNetDocumentDb()
        {
            return DatabaseExists(NetDocumentDbName);
        }

        public bool CreateDorlevelDb(string mdfFile, string ldfFile)
        {
            DorlevelDbExists = CreateDatabase(DorlevelDbName, mdfFile, ldfFile) || CheckDorlevelDb();
            return DorlevelDbExists;
        }

        public bool CreateNetDocumentDb(string mdfFile, string ldfFile)
        {
            return CreateDatabase(NetDocumentDbName, mdfFile, ldfFile);
        }

        public void CheckSsoTables()
        {
            using (var connection = Open(ConnectionString))
            {
                SsoUserExists = TableExists(connection, "SsoUser");
                SsoAppUserExists = TableExists(connection, "SsoAppUser");
                SsoUserPassExists = TableExists(connection, "SsoUserPass");
                DorlevelInfoExists = TableExists(connection, "DorlevelInfo");
                SsoLogExists = TableExists(connection, "SsoLog");
                NtfMessagesExists = TableExists(connection, "NtfMessages");
                SsoAppSettingsExists = TableExists(connection, "SsoAppSettings");
                SsoAppSettingsCount = SsoAppSettingsExists ? Convert.ToInt32(Scalar(connection, CountSsoAppSettingsSql)) : 0;
            }
        }

        /// <summary>Creates the SSO tables that are missing; a new SsoUser table gets the admin account and its first password row.</summary>
        public void CreateSsoTables()
        {
            CheckSsoTables();
            using (var connection = Open(ConnectionString))
            {
                if (!SsoUserExists)
                {
                    Execute(connection, CreateSsoUserSql);
                    Execute(connection, InsertAdminSsoUserSql, P("username", AdminUsername), P("password", AdminUsername));
                }
                if (!SsoAppUserExists) Execute(connection, CreateSsoAppUserSql);
                if (!SsoUserPassExists)
                {
                    Execute(connection, CreateSsoUserPassSql);
                    Execute(connection, InsertSsoUserPassSql, P("username", AdminUsername));
                }
                if (!DorlevelInfoExists) Execute(connection, CreateDorlevelInfoSql);
                if (!SsoLogExists) Execute(connection, CreateSsoLogSql);
                if (!SsoAppSettingsExists) Execute(connection, CreateSsoAppSettingsSql);
                if (!NtfMessagesExists) Execute(connection, CreateNtfMessagesSql);
            }
            CheckSsoTables();
        }

        /// <summary>Gives the connection string's user its database user and rights, unless it has them.</summary>
        public void CreateSsoDbUser()
        {
            using (var connection = Open(ConnectionString))
            {
                if (Convert.ToInt32(Scalar(connection, CheckSsoDbUserSql, P("name", DbUserName))) > 0)
                    return;
                Execute(connection, CreateSsoDbUserSql, P("name", DbUserName));
                Execute(connection, AlterSsoDbUserSql, P("name", DbUserName));
                Execute(connection, GrantSsoDbUserSql, P("name", DbUserName));
            }
        }

        public void AddSsoUserIdColumn()
        {
            using (var connection = Open(ConnectionString))
            {
                if (Convert.ToInt32(Scalar(connection, ColumnExistsSql, P("name", "NtfMessages"), P("column", "SsoUserId"))) == 0)
                    Execute(connection, AddSsoUserIdColumnSql);
            }
        }

        /// <summary>Brings an existing database up to date: the missing tables, the SsoUserId column and the password history trigger.</summary>
        public void RunDbUpdates()
        {
            CreateSsoTables();
            AddSsoUserIdColumn();
            using (var connection = Open(ConnectionString))
            {
                Execute(connection, SsoUserUpdateTrigger);
            }
        }

        public int FindServiceProcessId()
        {
            using (var connection = Open(ConnectionString))
            {
                return Convert.ToInt32(Scalar(connection, ServiceProcessIdSql));
            }
        }

        /// <summary>The row of the app and sub-app (null matching null); null when there is none. Settings are stored as UTF-16 bytes.</summary>
        public SsoAppSettingsDTO GetSsoAppSettings(int? appId, int? subAppId)
        {
            using (var connection = Open(ConnectionString))
            using (var command = Command(connection, SelectSsoAppSettingsSql, P("appId", appId), P("subAppId", subAppId)))
            using (var reader = command.ExecuteReader())
            {
                if (!reader.Read())
                    return null;
                return new SsoAppSettingsDTO
                {
                    AppId = reader.IsDBNull(0) ? (int?)null : Convert.ToInt32(reader.GetValue(0)),
                    SubAppId = reader.IsDBNull(1) ? (int?)null : Convert.ToInt32(reader.GetValue(1)),
                    Settings = reader.IsDBNull(2) ? null : Encoding.Unicode.GetString((byte[])reader.GetValue(2))
                };
            }
        }

        /// <summary>Inserts the row of the app and sub-app, or updates it when it is there.</summary>
        public void InsertSsoAppSettings(int? appId, int? subAppId, byte[] settings)
        {
            var exists = GetSsoAppSettings(appId, subAppId) != null;
            using (var connection = Open(ConnectionString))
            {
                Execute(connection, exists ? UpdateSsoAppSettingsSql : InsertSsoAppSettingsSql, P("appId", appId), P("subAppId", subAppId), P("settings", settings));
            }
            CheckSsoTables();
        }

        /// <summary>The NetFlow scripts shipped beside this assembly (NetFlowScripts) on the Dorlevel database.</summary>
        public void ExecuteNetFlowScripts()
        {
            ExecuteScripts(Path.Combine(Path.GetDirectoryName(typeof(DbOperationsBase).Assembly.Location), "NetFlowScripts"), ConnectionString);
        }

        public void ExecuteDocumentServiceScripts(string path)
        {
            ExecuteScripts(path, DatabaseConnectionString(NetDocumentDbName));
        }

        public void ExecuteReportServiceScripts(string path, string constr)
        {
            ExecuteScripts(path, constr);
        }

        /// <summary>Runs every .sql file of the folder in name order, batch by batch (GO lines end a batch).</summary>
        public void ExecuteScripts(string _ReportServiceScriptsPath, string constr)
        {
            if (!Directory.Exists(_ReportServiceScriptsPath))
                return;
            using (var connection = Open(constr))
            {
                foreach (var file in Directory.GetFiles(_ReportServiceScriptsPath, "*.sql").OrderBy(f => f, StringComparer.OrdinalIgnoreCase))
                {
                    foreach (var batch in Batches(File.ReadAllText(file)))
                        Execute(connection, batch);
                }
            }
        }

        protected virtual string[] Batches(string script)
        {
            return Regex.Split(script, @"^\s*GO\s*;?\s*$", RegexOptions.Multiline | RegexOptions.IgnoreCase)
                .Where(b => b.Trim().Length > 0).ToArray();
        }

        /// <summary>Creates the database unless it exists; the data and log files go into the given folders.</summary>
        private bool CreateDatabase(string name, string mdfFolder, string ldfFolder)
        {
            if (DatabaseExists(name))
                return false;
            var sql = CreateDatabaseSql(name, Path.Combine(mdfFolder, name + ".mdf"), Path.Combine(ldfFolder, name + "_log.ldf"));
            if (sql == null)
                return false;
            using (var connection = Open(ServerConnectionString()))
            {
                Execute(connection, sql);
            }
            return true;
        }

        private bool DatabaseExists(string name)
        {
            using (var connection = Open(ServerConnectionString()))
            {
                return Convert.ToInt32(Scalar(connection, DatabaseExistsSql, P("name", name))) > 0;
            }
        }

        private bool TableExists(DbConnection connection, string name)
        {
            return Convert.ToInt32(Scalar(connection, TableExistsSql, P("name", name))) > 0;
        }

        protected DbConnection Open(string connectionString)
        {
            var connection = CreateConnection(connectionString);
            connection.Open();
            return connection;
        }

        protected static Tuple<string, object> P(string name, object value)
        {
            return Tuple.Create(name, value);
        }

        protected virtual string ParameterPrefix { get { return "@"; } }

        private DbCommand Command(DbConnection connection, string sql, params Tuple<string, object>[] parameters)
        {
            var command = connection.CreateCommand();
            command.CommandText = sql;
            foreach (var parameter in parameters)
            {
                var p = command.CreateParameter();
                p.ParameterName = ParameterPrefix + parameter.Item1;
                p.Value = parameter.Item2 ?? DBNull.Value;
                if (parameter.Item2 is byte[]) p.DbType = DbType.Binary;
                command.Parameters.Add(p);
            }
            return command;
        }

        private object Scalar(DbConnection connection, string sql, params Tuple<string, object>[] parameters)
        {
            using (var command = Command(connection, sql, parameters))
                return command.ExecuteScalar();
        }

        private void Execute(DbConnection connection, string sql, params Tuple<string, object>[] parameters)
        {
            using (var command = Command(connection, sql, parameters))
                command.ExecuteNonQuery();
        }
    }
}
