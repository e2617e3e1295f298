/*
 * Builds SQL setup text from embedded resource strings and runs it against the database named by
 * the Logo connection string. Both public methods choose resources from appSettings, replace the
 * $V(Firm) placeholder with the work area in some branches, and pass the result to
 * BatchSqlExecuter, which runs everything in one transaction. ExecuteInitialLoadScripts acts only
 * while LoadType is INITIAL_LOAD, and after a committed run it calls UpdateExeConfig to set that
 * key to STANDARD.
 */
using IntegrationService.DataAccess.Resource;
using IntegrationService.Util;
using Subtext.Scripting;
using System;
using System.Configuration;
using System.Data.SqlClient;
using System.Text;

namespace IntegrationService.DataAccess.Sql
{
    public class IntegrationServiceIntegratorDAO
    {
        /// <summary>
        /// Serviste kullanılan viewlerin veritanında oluşturulması
        /// </summary>
        public static void ExecuteGeneralScripts(string workArea)
        {
            string _scripts = string.Empty;
            string payrollMode = ConfigurationManager.AppSettings["PayrollMode"];
            // BordroPlusIntegration equal to "1" takes priority over PayrollMode; for example,
            // BordroPlusIntegration "1" with PayrollMode "0" still picks the BP_Payroll views. A
            // missing or unrecognized PayrollMode falls through to the WithoutEntegration views.
            if (ConfigurationManager.AppSettings["BordroPlusIntegration"] == "1")
                _scripts = new StringBuilder()
                        .AppendLine(IntegrationServiceResources.SH_Scripts)
                        .AppendLine(IntegrationServiceResources.SH_Views_BP_Payroll)
                        .Replace("$V(Firm)", workArea)
                        .ToString();
            else if (payrollMode == "1")
                _scripts = new StringBuilder()
                        .AppendLine(IntegrationServiceResources.SH_Scripts)
                        .AppendLine(IntegrationServiceResources.SH_Views_Logo)
                        .Replace("$V(Firm)", workArea)
                        .ToString();
            else if (payrollMode == "0")
                _scripts = new StringBuilder()
                        .AppendLine(IntegrationServiceResources.SH_Scripts)
                        .AppendLine(IntegrationServiceResources.SH_Views_Dorlevel)
                        .ToString();
            else
                _scripts = new StringBuilder()
                .AppendLine(IntegrationServiceResources.SH_Scripts)
                .AppendLine(IntegrationServiceResources.SH_Views_WithoutEntegration)
                .ToString();
            // Nothing is caught here, so a failing script propagates to the caller after the
            // transaction has been rolled back.
            BatchSqlExecuter(_scripts);
        }

        /// <summary>
        /// İlk kurulum için gerekli viewlerin veritanında oluşturulması
        /// </summary>
        public static void ExecuteInitialLoadScripts(string workArea)
        {
            // LoadType must exist in appSettings, because a missing key throws on this line,
            // before the try block starts.
            if (ConfigurationManager.AppSettings["LoadType"].Equals("INITIAL_LOAD"))
            {
                try
                {
                    string _scripts = string.Empty;
                    string payrollMode = ConfigurationManager.AppSettings["PayrollMode"];
                    string bordroPlusIntegration = ConfigurationManager.AppSettings["BordroPlusIntegration"];
                    string transferPassiveEmployee = ConfigurationManager.AppSettings["BordroPlusTransferPassiveEmployee"];

                    if (bordroPlusIntegration == "1")
                    {
                        StringBuilder _scriptBuilder = new StringBuilder()
                            .AppendLine(IntegrationServiceResources.InitialLoadScript_BP_Payroll);
                        // The passive-employee script is appended only when BordroPlus integration
                        // is on, and it comes after the main script in the same batch.
                        if (transferPassiveEmployee == "1")
                            _scriptBuilder.AppendLine(IntegrationServiceResources.InitialLoadScript_BP_Payroll_Passive);
                        // Replace runs after both appends, so the placeholder is filled in both
                        // scripts.
                        _scripts = _scriptBuilder.Replace("$V(Firm)", workArea).ToString();
                    }
                    else if (payrollMode == "1")
                    {
                        _scripts = new StringBuilder()
                        .AppendLine(IntegrationServiceResources.InitialLoadScript_LogoWithEntegration)
                        .Replace("$V(Firm)", workArea)
                        .ToString();
                    }
                    else if (payrollMode == "0")
                    {
                        // The Dorlevel and WithoutEntegration branches do no $V(Firm) replacement,
                        // so their scripts reach the database unchanged.
                        _scripts = new StringBuilder()
                       .AppendLine(IntegrationServiceResources.InitialLoadScript_DorlevelWithEntegration)
                       .ToString();
                    }
                    else
                    {
                        _scripts = new StringBuilder()
                       .AppendLine(IntegrationServiceResources.InitialLoadScript_WithoutEntegration)
                       .ToString();
                    }
                    BatchSqlExecuter(_scripts);
                    // This line runs only if the batch committed, so a failed load leaves LoadType
                    // as INITIAL_LOAD.
                    IntegrationUtils.UpdateExeConfig("LoadType", "STANDARD");
                }
                catch (Exception ex)
                {
                    // The exception is logged and swallowed, so callers cannot tell from this
                    // method that the initial load failed.
                    TelneLix.Log("ExecuteInitialLoadScripts()" + "\n" + ex.Message + "\n" + ex.StackTrace);
                }
            }
        }

        /// <summary>
        /// Veritabanına gönderilen scriptleri çalıştıran metot
        /// </summary>
        private static void BatchSqlExecuter(string script)
        {
            // This uses the same Logo connection string that the DbContexts use.
            var connection = ConfigurationManager.ConnectionStrings["Logo"].ConnectionString;
            var runner = new SqlScriptRunner(script);
            using (var conn = new SqlConnection(connection))
            {
                conn.Open();
                using (SqlTransaction tran = conn.BeginTransaction())
                {
                    // If any statement throws, Commit is skipped, and disposing the uncommitted
                    // transaction rolls back every statement already run.
                    runner.Execute(tran);
                    tran.Commit();
                }
            }
        }
    }
}
