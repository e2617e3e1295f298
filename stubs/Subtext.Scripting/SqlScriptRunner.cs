// Stand-in for Subtext.Scripting's SqlScriptRunner (not served here), linked as source into the project
// that calls it so that it runs on that project's SqlClient (the SQL Server stand-in): splits a script on
// lines that hold only GO and runs each batch in the caller's transaction.
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Text.RegularExpressions;

namespace Subtext.Scripting
{
    internal class SqlScriptRunner
    {
        private readonly string _script;

        public SqlScriptRunner(string script)
        {
            _script = script ?? string.Empty;
        }

        /// <summary>The batches of the script, in order, empty ones left out.</summary>
        public IEnumerable<string> Batches
        {
            get
            {
                foreach (var batch in Regex.Split(_script, @"^\s*GO\s*(?:--.*)?$", RegexOptions.Multiline | RegexOptions.IgnoreCase))
                    if (batch.Trim().Length > 0)
                        yield return batch;
            }
        }

        /// <summary>Runs every batch on the transaction's connection; returns the rows they touched.</summary>
        public int Execute(SqlTransaction transaction)
        {
            int rows = 0;
            foreach (var batch in Batches)
                using (var command = new SqlCommand(batch, transaction.Connection, transaction))
                    rows += System.Math.Max(0, command.ExecuteNonQuery());
            return rows;
        }
    }
}
