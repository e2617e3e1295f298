// Part of the SQL Server stand-in: the server's list of databases. Each catalog is a SQLite file in the data
// folder, so `CREATE DATABASE [name] ...` (its file clauses aside) makes the empty file, and master..sysdatabases
// or sys.databases reads as a temporary table of the files (name) beside the system databases.
using System.IO;
using System.Text.RegularExpressions;

namespace System.Data.SqlClient
{
    internal static class ServerCatalog
    {
        private const RegexOptions Options = RegexOptions.IgnoreCase | RegexOptions.CultureInvariant;
        private static readonly Regex CreateDatabase = new Regex(@"^\s*CREATE\s+DATABASE\s+\[?(\w+)\]?", Options);
        private static readonly Regex Databases = new Regex(@"(?:\[?master\]?\s*\.\s*(?:\[?dbo\]?)?\s*\.\s*)?\[?\bsysdatabases\]?|\bsys\s*\.\s*databases\b", Options);
        private static readonly string[] SystemDatabases = { "master", "tempdb", "model", "msdb" };

        /// <summary>The statement with the database list read from the data folder; a CREATE DATABASE is done here and becomes a no-op.</summary>
        public static string Rewrite(string statement, SqlConnection connection)
        {
            var create = CreateDatabase.Match(statement);
            if (create.Success)
            {
                var file = SqlConnection.CatalogPath(create.Groups[1].Value);
                if (File.Exists(file))
                    throw new InvalidOperationException("Database '" + create.Groups[1].Value + "' already exists.");
                Directory.CreateDirectory(SqlConnection.DataFolder);
                File.WriteAllBytes(file, new byte[0]);
                return "SELECT 0";
            }
            if (!Databases.IsMatch(statement) || connection?.Inner == null)
                return statement;
            using (var command = connection.Inner.CreateCommand())
            {
                command.CommandText = "CREATE TEMP TABLE IF NOT EXISTS sysdatabases (name TEXT COLLATE NOCASE); DELETE FROM temp.sysdatabases";
                command.ExecuteNonQuery();
                command.CommandText = "INSERT INTO temp.sysdatabases (name) VALUES (@name)";
                var names = new System.Collections.Generic.List<string>(SystemDatabases);
                foreach (var file in Directory.GetFiles(SqlConnection.DataFolder, "*.db"))
                    if (!names.Contains(Path.GetFileNameWithoutExtension(file)))
                        names.Add(Path.GetFileNameWithoutExtension(file));
                foreach (var name in names)
                {
                    command.Parameters.Clear();
                    command.Parameters.Add(new Mono.Data.Sqlite.SqliteParameter("@name", name));
                    command.ExecuteNonQuery();
                }
            }
            return Databases.Replace(statement, "temp.sysdatabases");
        }
    }
}
