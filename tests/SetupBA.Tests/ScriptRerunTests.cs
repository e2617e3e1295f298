using System;
using System.Data.SqlClient;
using System.IO;
using DbSetup;
using Xunit;

namespace SetupBA.Tests
{
    /// <summary>
    /// A repair or upgrade runs the report scripts shipped with this build again on the same database
    /// (038's ExecuteReportServiceScripts hands the folder to these operations; it would show a failure in a message box).
    /// </summary>
    public class ScriptRerunTests
    {
        [Fact]
        public void TheShippedReportScriptsRunTwiceOnOneDatabase()
        {
            var root = Path.GetDirectoryName(typeof(ScriptRerunTests).Assembly.Location);
            while (!File.Exists(Path.Combine(root, "Enterprise.slnx")))
                root = Path.GetDirectoryName(root);
            _ = SetupEnvironment.Folder; // the run's folder of the SQL Server stand-in
            var connectionString = "Data Source=.;Initial Catalog=RERUN" + Guid.NewGuid().ToString("N").Substring(0, 6) + ";User ID=sa";
            foreach (var folder in new[] { "Dorlevel.Services.Report.Service/ReportServiceScripts", "examples/Dorlevel.Services.Setup.CustomActions/ReportScripts" })
            {
                new SqlServerOperations(connectionString).ExecuteReportServiceScripts(Path.Combine(root, folder), connectionString);
                new SqlServerOperations(connectionString).ExecuteReportServiceScripts(Path.Combine(root, folder), connectionString);
            }

            using (var connection = new SqlConnection(connectionString))
            using (var command = new SqlCommand("SELECT COUNT(*) FROM [dbo].[ReportDefinitions]", connection))
            {
                connection.Open();
                Assert.Equal(1, Convert.ToInt32(command.ExecuteScalar()));
            }
        }
    }
}
