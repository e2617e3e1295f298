// Part of the SQL Server stand-in: rewrites the T-SQL that the product sends where SQLite differs,
// leaving string literals untouched. Handled: GO batches, [dbo]./dbo. prefixes, DB..TABLE and
// DB.dbo.TABLE (attaches DB), TOP n (LIMIT n), SCOPE_IDENTITY(), ISNULL, CONVERT(date, x),
// WITH(NOLOCK), + next to a string literal (||), N'..' literals, the DATEADD/DATEDIFF date part,
// INFORMATION_SCHEMA views, IF OBJECT_ID(..) IS [NOT] NULL CREATE TABLE / DROP VIEW, INSERT/DELETE without INTO/FROM, the database list and CREATE DATABASE (ServerCatalog), writes to a view (to its base table), and in CREATE TABLE: IDENTITY(1,1), bracketed type names, (max),
// ON [PRIMARY] and the PRIMARY KEY constraint an IDENTITY column replaces.
using System.Collections.Generic;
using System.Text;
using System.Text.RegularExpressions;

namespace System.Data.SqlClient
{
    internal static class TSqlRewriter
    {
        private const RegexOptions Options = RegexOptions.IgnoreCase | RegexOptions.CultureInvariant;

        private static readonly Regex GoLine = new Regex(@"^\s*GO\s*;?\s*$", Options | RegexOptions.Multiline);
        private static readonly Regex CrossDatabase = new Regex(@"\[?(\w+)\]?\s*\.\s*(?:\[?dbo\]?)?\s*\.\s*(?=\[?\w)", Options);
        private static readonly Regex Dbo = new Regex(@"(?<![\w\].])\[?dbo\]?\s*\.\s*(?=\[?\w)", Options);
        private static readonly Regex Top = new Regex(@"\bSELECT\s+(DISTINCT\s+)?TOP\s*\(?\s*(\d+)\s*\)?", Options);
        private static readonly Regex NoLock = new Regex(@"\bWITH\s*\(\s*NOLOCK\s*\)", Options);
        private static readonly Regex ConvertDate = new Regex(@"\bCONVERT\s*\(\s*(date|datetime)\s*,", Options);
        private static readonly Regex DatePart = new Regex(@"\b(DATEADD|DATEDIFF)\s*\(\s*(\w+)\s*,", Options);
        private static readonly Regex Identity = new Regex(@"\[?\b(?:int|bigint)\b\]?\s+IDENTITY\s*\(\s*\d+\s*,\s*\d+\s*\)(\s+NOT\s+NULL)?", Options);
        private static readonly Regex PrimaryKeyConstraint = new Regex(@",?\s*CONSTRAINT\s+\[?\w+\]?\s+PRIMARY\s+KEY\s*(?:NON)?(?:CLUSTERED)?\s*\([^)]*\)(\s*WITH\s*\([^)]*\))?(\s*ON\s*\[?PRIMARY\]?)?", Options);
        private static readonly Regex OnPrimary = new Regex(@"\b(TEXTIMAGE_)?ON\s*\[PRIMARY\]", Options);
        private static readonly Regex TypeName = new Regex(@"\[(n?varchar|n?char|int|bigint|smallint|tinyint|bit|datetime2?|date|time|decimal|numeric|float|real|money|varbinary|binary|image|n?text|uniqueidentifier)\]", Options);
        private static readonly Regex MaxSize = new Regex(@"\(\s*max\s*\)", Options);
        private static readonly Regex WriteTarget = new Regex(@"^(\s*(?:INSERT\s+INTO|UPDATE|DELETE\s+FROM)\s+)\[?(\w+)\]?", Options);
        private static readonly Regex InformationSchema = new Regex(@"\bINFORMATION_SCHEMA\s*\.\s*(\w+)", Options);
        private static readonly Regex IfObjectId = new Regex(@"\bIF\s+OBJECT_ID\s*\(\s*N?'(?:\[?dbo\]?\.)?\[?(\w+)\]?'\s*(?:,\s*N?'\w+'\s*)?\)\s+IS\s+(NOT\s+)?NULL\s+(CREATE\s+TABLE|DROP\s+(?:VIEW|TABLE|TRIGGER))\s+(?:\[?dbo\]?\.)?\[?\1\]?", Options);
        private static readonly Regex DateTimeLiteral = new Regex(@"^('\d{4}-\d{2}-\d{2} \d{2}:\d{2}:\d{2})(\.\d+)'$", Options);

        private static readonly string[] InformationSchemaViews =
        {
            "CREATE TEMP VIEW IF NOT EXISTS INFORMATION_SCHEMA_TABLES AS SELECT 'main' AS TABLE_CATALOG, 'dbo' AS TABLE_SCHEMA, name AS TABLE_NAME, " +
            "CASE type WHEN 'view' THEN 'VIEW' ELSE 'BASE TABLE' END AS TABLE_TYPE FROM main.sqlite_master WHERE type IN ('table','view') AND name NOT LIKE 'sqlite%'",
            "CREATE TEMP VIEW IF NOT EXISTS INFORMATION_SCHEMA_COLUMNS AS SELECT 'dbo' AS TABLE_SCHEMA, m.name AS TABLE_NAME, p.name AS COLUMN_NAME, " +
            "p.cid + 1 AS ORDINAL_POSITION, p.type AS DATA_TYPE, CASE p.\"notnull\" WHEN 1 THEN 'NO' ELSE 'YES' END AS IS_NULLABLE " +
            "FROM main.sqlite_master m, pragma_table_info(m.name) p WHERE m.type IN ('table','view')",
            "CREATE TEMP VIEW IF NOT EXISTS INFORMATION_SCHEMA_KEY_COLUMN_USAGE AS SELECT 'PK_' || m.name AS CONSTRAINT_NAME, 'dbo' AS TABLE_SCHEMA, " +
            "m.name AS TABLE_NAME, p.name AS COLUMN_NAME, p.pk AS ORDINAL_POSITION FROM main.sqlite_master m, pragma_table_info(m.name) p WHERE m.type = 'table' AND p.pk > 0",
            "CREATE TEMP VIEW IF NOT EXISTS INFORMATION_SCHEMA_TABLE_CONSTRAINTS AS SELECT DISTINCT 'PK_' || TABLE_NAME AS CONSTRAINT_NAME, 'dbo' AS TABLE_SCHEMA, " +
            "TABLE_NAME, 'PRIMARY KEY' AS CONSTRAINT_TYPE FROM INFORMATION_SCHEMA_KEY_COLUMN_USAGE",
        };

        /// <summary>Gives the SQLite form of a T-SQL text; attaches the other catalogs it names on the connection.</summary>
        public static string Rewrite(string sql, SqlConnection connection)
        {
            if (string.IsNullOrEmpty(sql))
                return sql;
            sql = GoLine.Replace(sql, ";");
            var result = new StringBuilder();
            foreach (var statement in SplitStatements(sql))
            {
                if (result.Length > 0)
                    result.Append(';');
                result.Append(RewriteStatement(statement, connection));
            }
            return result.ToString();
        }

        /// <summary>Splits the text into code and string-literal pieces; odd indexes are literals.</summary>
        private static List<string> Tokenize(string sql)
        {
            var parts = new List<string>();
            var code = new StringBuilder();
            for (int i = 0; i < sql.Length; i++)
            {
                if (sql[i] == '-' && i + 1 < sql.Length && sql[i + 1] == '-')
                {
                    // A comment runs to the end of the line; a quote in it starts no literal.
                    int end = sql.IndexOf('\n', i);
                    end = end < 0 ? sql.Length : end;
                    code.Append(' ', end - i);
                    i = end - 1;
                    continue;
                }
                if (sql[i] != '\'')
                {
                    code.Append(sql[i]);
                    continue;
                }
                parts.Add(code.ToString());
                code.Clear();
                int start = i++;
                while (i < sql.Length && (sql[i] != '\'' || (i + 1 < sql.Length && sql[i + 1] == '\'' && i++ >= 0)))
                    i++;
                parts.Add(sql.Substring(start, Math.Min(i, sql.Length - 1) - start + 1));
            }
            parts.Add(code.ToString());
            return parts;
        }

        private static IEnumerable<string> SplitStatements(string sql)
        {
            var parts = Tokenize(sql);
            var statement = new StringBuilder();
            for (int i = 0; i < parts.Count; i++)
            {
                if (i % 2 == 1)
                {
                    statement.Append(parts[i]);
                    continue;
                }
                var pieces = parts[i].Split(';');
                for (int j = 0; j < pieces.Length; j++)
                {
                    if (j > 0)
                    {
                        if (statement.ToString().Trim().Length > 0)
                            yield return statement.ToString();
                        statement.Clear();
                    }
                    statement.Append(pieces[j]);
                }
            }
            if (statement.ToString().Trim().Length > 0)
                yield return statement.ToString();
        }

        private static string RewriteStatement(string statement, SqlConnection connection)
        {
            statement = ServerCatalog.Rewrite(statement, connection);
            // IF OBJECT_ID('X') IS NULL CREATE TABLE X / IS NOT NULL DROP VIEW X: SQLite's IF [NOT] EXISTS.
            statement = IfObjectId.Replace(statement, m => Regex.Replace(m.Groups[3].Value, @"\s+", " ") + (m.Groups[2].Success ? " IF EXISTS " : " IF NOT EXISTS ") + m.Groups[1].Value);
            var parts = Tokenize(statement);
            bool ddl = Regex.IsMatch(parts[0], @"^\s*(CREATE|ALTER)\s+TABLE\b", Options);
            // INSERT t / DELETE t (INTO and FROM left out, as EF6 writes them).
            parts[0] = Regex.Replace(parts[0], @"^(\s*)(INSERT|DELETE)\s+(?!INTO\b|FROM\b)(?=[\[\w])", m => m.Groups[1].Value + m.Groups[2].Value + (m.Groups[2].Value.ToUpperInvariant() == "INSERT" ? " INTO " : " FROM "), Options);
            parts[0] = WriteTarget.Replace(parts[0], m => m.Groups[1].Value + "[" + BaseTable(m.Groups[2].Value, connection) + "]");
            string limit = null;
            for (int i = 0; i < parts.Count; i += 2)
            {
                var code = parts[i];
                code = CrossDatabase.Replace(code, m =>
                {
                    if (m.Value.Contains("..") || Regex.IsMatch(m.Value, @"\.\s*\[?dbo\]?\s*\.", Options))
                    {
                        connection?.Attach(m.Groups[1].Value);
                        return string.Equals(m.Groups[1].Value, connection?.Database, StringComparison.OrdinalIgnoreCase) ? "main." : m.Groups[1].Value + ".";
                    }
                    return m.Value;
                });
                code = Dbo.Replace(code, string.Empty);
                code = Top.Replace(code, m => { limit = m.Groups[2].Value; return "SELECT " + m.Groups[1].Value; });
                code = NoLock.Replace(code, string.Empty);
                code = ConvertDate.Replace(code, m => m.Groups[1].Value.ToLowerInvariant() + "(");
                code = DatePart.Replace(code, m => m.Groups[1].Value.ToUpperInvariant() + "('" + m.Groups[2].Value.ToLowerInvariant() + "',");
                code = Regex.Replace(code, @"\bSCOPE_IDENTITY\s*\(\s*\)|@@IDENTITY\b", "last_insert_rowid()", Options);
                code = Regex.Replace(code, @"\bISNULL\s*\(", "IFNULL(", Options);
                code = InformationSchema.Replace(code, m =>
                {
                    CreateInformationSchema(connection);
                    return "INFORMATION_SCHEMA_" + m.Groups[1].Value.ToUpperInvariant();
                });
                if (i + 1 < parts.Count)
                {
                    code = Regex.Replace(code, @"(?<![\w@#$])N$", string.Empty);
                    code = Regex.Replace(code, @"\+\s*$", "|| ");
                }
                if (i > 0)
                    code = Regex.Replace(code, @"^\s*\+", " ||");
                if (ddl)
                {
                    bool identity = Identity.IsMatch(code);
                    code = Identity.Replace(code, "INTEGER PRIMARY KEY AUTOINCREMENT$1");
                    if (identity)
                        code = PrimaryKeyConstraint.Replace(code, string.Empty);
                    code = OnPrimary.Replace(code, string.Empty);
                    code = TypeName.Replace(code, "$1");
                    code = MaxSize.Replace(code, string.Empty);
                }
                parts[i] = code;
            }
            // SQL Server compares a date-time literal with a datetime column as a date-time: the literal is written
            // as the stand-in stores date-times (no trailing zeros in the fraction), so '2020-01-02 00:00:00.000'
            // equals a stored '2020-01-02 00:00:00' here too.
            for (int i = 1; i < parts.Count; i += 2)
                parts[i] = DateTimeLiteral.Replace(parts[i], m => m.Groups[1].Value + m.Groups[2].Value.TrimEnd('0').TrimEnd('.') + "'");
            var text = string.Concat(parts);
            return limit == null ? text : text.TrimEnd() + " LIMIT " + limit;
        }

        /// <summary>
        /// A write to a view goes to the view's first table, as SQL Server writes through an
        /// updatable view to its one base table; other names stay.
        /// </summary>
        private static string BaseTable(string name, SqlConnection connection)
        {
            if (connection?.Inner == null)
                return name;
            using (var command = connection.Inner.CreateCommand())
            {
                command.CommandText = "SELECT sql FROM sqlite_master WHERE type = 'view' AND name = @name COLLATE NOCASE";
                command.Parameters.Add(new Mono.Data.Sqlite.SqliteParameter("@name", name));
                var match = Regex.Match(Convert.ToString(command.ExecuteScalar()), @"\bFROM\s+\[?(\w+)\]?", Options);
                return match.Success ? match.Groups[1].Value : name;
            }
        }

        private static void CreateInformationSchema(SqlConnection connection)
        {
            if (connection?.Inner == null)
                return;
            foreach (var view in InformationSchemaViews)
            {
                using (var command = connection.Inner.CreateCommand())
                {
                    command.CommandText = view;
                    command.ExecuteNonQuery();
                }
            }
        }
    }
}
