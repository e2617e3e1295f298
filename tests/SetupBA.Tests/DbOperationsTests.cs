/*
 * Exercises SqlServerOperations against SQL Server, each test on a randomly named catalog of its
 * own built into _catalog. The constructor creates the operations object for that catalog, and
 * Scalar runs a single query there, or in another catalog, returning the first column of the first
 * row. The tests cover creating databases only when they are missing, the SSO tables and their
 * first rows, settings rows keyed by AppId and SubAppId, and running a folder of scripts in order.
 */
using System;
using System.Data.SqlClient;
using System.IO;
using System.Text;
using DbSetup;
using Xunit;

namespace SetupBA.Tests
{
    /// <summary>024's SQL Server operations on the SQL Server stand-in, each test on a database of its own.</summary>
    public class DbOperationsTests
    {
        /// <summary>
        /// xUnit creates a new instance of the class for every test, so each test gets a fresh
        /// eight-character suffix and therefore a database of its own.
        /// </summary>
        private readonly string _catalog = "DB" + Guid.NewGuid().ToString("N").Substring(0, 8);
        private readonly SqlServerOperations _operations;

        public DbOperationsTests()
        {
            SetupEnvironment.NewFolder("init");
            _operations = new SqlServerOperations(ConnectionString);
        }

        private string ConnectionString
        {
            get { return "Data Source=.;Initial Catalog=" + _catalog + ";User ID=sa"; }
        }

        private object Scalar(string sql, string catalog = null)
        {
            // This connection string names no user ID, and catalog defaults to the test's own.
            using (var connection = new SqlConnection("Data Source=.;Initial Catalog=" + (catalog ?? _catalog)))
            using (var command = new SqlCommand(sql, connection))
            {
                connection.Open();
                return command.ExecuteScalar();
            }
        }

        [Fact]
        public void DatabasesAreCreatedOnlyWhenMissing()
        {
            var folder = SetupEnvironment.NewFolder("db");
            Assert.False(_operations.CheckDorlevelDb());
            // CreateDorlevelDb returns true both when it creates the database and, as the second
            // call shows, when the database already exists.
            Assert.True(_operations.CreateDorlevelDb(folder, folder));
            Assert.True(_operations.CheckDorlevelDb());
            Assert.True(_operations.DorlevelDbExists);
            Assert.True(_operations.CreateDorlevelDb(folder, folder));

            // The document database is not tied to the test's catalog and may already exist, so
            // the expected result is derived from the first check: true only if this call had to
            // create it.
            var documentDbExisted = _operations.CheckNetDocumentDb();
            Assert.Equal(!documentDbExisted, _operations.CreateNetDocumentDb(folder, folder));
            Assert.True(_operations.CheckNetDocumentDb());
            // Once it exists, another create returns false, unlike CreateDorlevelDb.
            Assert.False(_operations.CreateNetDocumentDb(folder, folder));
        }

        [Fact]
        public void MissingSsoTablesAreCreatedWithTheAdminAccountAndItsFirstPassword()
        {
            // Path.GetTempPath is passed for both folder arguments.
            _operations.CreateDorlevelDb(Path.GetTempPath(), Path.GetTempPath());
            // CheckSsoTables refreshes the seven *Exists flags; on a new database every one is
            // false.
            _operations.CheckSsoTables();
            Assert.False(_operations.SsoUserExists || _operations.SsoAppUserExists || _operations.SsoUserPassExists || _operations.DorlevelInfoExists
                         || _operations.SsoLogExists || _operations.SsoAppSettingsExists || _operations.NtfMessagesExists);

            // Called twice to show that a second run neither fails nor duplicates the admin
            // account or its password row.
            _operations.CreateSsoTables();
            _operations.CreateSsoTables();

            // The flags are true without another CheckSsoTables call, so CreateSsoTables updates
            // them itself.
            Assert.True(_operations.SsoUserExists && _operations.SsoAppUserExists && _operations.SsoUserPassExists && _operations.DorlevelInfoExists
                        && _operations.SsoLogExists && _operations.SsoAppSettingsExists && _operations.NtfMessagesExists);
            Assert.Equal(1L, Convert.ToInt64(Scalar("SELECT COUNT(*) FROM SsoUser WHERE Username = 'admin' AND IsAdmin = 1")));
            // Exactly one password row, and it belongs to an existing user.
            Assert.Equal(1L, Convert.ToInt64(Scalar("SELECT COUNT(*) FROM SsoUserPass p JOIN SsoUser u ON u.Id = p.SsoUserId")));
            Assert.Equal(0, _operations.SsoAppSettingsCount);

            // Also repeatable: after two calls there is still exactly one SsoUserId column.
            _operations.AddSsoUserIdColumn();
            _operations.AddSsoUserIdColumn();
            Assert.Equal(1L, Convert.ToInt64(Scalar("SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'NtfMessages' AND COLUMN_NAME = 'SsoUserId'")));
        }

        [Fact]
        public void AppSettingsRowsAreKeptPerAppAndSubApp()
        {
            _operations.CreateSsoTables();
            // Rows are keyed by the (AppId, SubAppId) pair: the third insert replaces the first
            // row's settings instead of adding a row, so two rows remain.
            _operations.InsertSsoAppSettings(null, null, Encoding.Unicode.GetBytes("{\"a\":1}"));
            _operations.InsertSsoAppSettings(15, null, Encoding.Unicode.GetBytes("{\"ntf\":1}"));
            _operations.InsertSsoAppSettings(null, null, Encoding.Unicode.GetBytes("{\"a\":2}"));

            Assert.Equal(2, _operations.SsoAppSettingsCount);
            Assert.Equal("{\"a\":2}", _operations.GetSsoAppSettings(null, null).Settings);
            var ntf = _operations.GetSsoAppSettings(15, null);
            Assert.Equal(15, ntf.AppId);
            Assert.Null(ntf.SubAppId);
            Assert.Equal("{\"ntf\":1}", ntf.Settings);
            // A pair without a row gives null, even when a row with the same AppId exists.
            Assert.Null(_operations.GetSsoAppSettings(15, 1));
        }

        [Fact]
        public void ScriptsOfAFolderRunInNameOrderBatchByBatch()
        {
            var folder = SetupEnvironment.NewFolder("scripts");
            // Written before 001, so only sorting the files by name puts the CREATE TABLE ahead of
            // the insert that needs it.
            File.WriteAllText(Path.Combine(folder, "002_rows.sql"), "INSERT INTO [dbo].[ReportLog] ([Step]) VALUES (N'second')\r\nGO\r\n");
            // Two batches in one file, the second ended by a lowercase go, so the separator must
            // be matched in any case.
            File.WriteAllText(Path.Combine(folder, "001_table.sql"),
                "CREATE TABLE [dbo].[ReportLog] ([Id] [int] IDENTITY(1,1) NOT NULL, [Step] [nvarchar](50) NULL, CONSTRAINT [PK_ReportLog] PRIMARY KEY CLUSTERED ([Id] ASC))\r\nGO\r\n" +
                "INSERT INTO [dbo].[ReportLog] ([Step]) VALUES (N'first')\r\ngo\r\n");
            // A file without the .sql extension; the final row count of 2 shows it added nothing.
            File.WriteAllText(Path.Combine(folder, "readme.txt"), "not a script");

            _operations.ExecuteReportServiceScripts(folder, ConnectionString);
            // A folder that does not exist must not throw.
            _operations.ExecuteScripts(Path.Combine(folder, "missing"), ConnectionString);

            // Identity values 1 and 2 prove the order: first from 001, then second from 002.
            Assert.Equal("first", Scalar("SELECT Step FROM ReportLog WHERE Id = 1"));
            Assert.Equal("second", Scalar("SELECT Step FROM ReportLog WHERE Id = 2"));
            Assert.Equal(2L, Convert.ToInt64(Scalar("SELECT COUNT(*) FROM ReportLog")));
        }
    }
}
