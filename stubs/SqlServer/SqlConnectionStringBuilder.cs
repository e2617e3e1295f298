// Stand-in for System.Data.SqlClient.SqlConnectionStringBuilder: parses and writes SQL Server
// connection strings with SQL Server's keywords, synonyms and canonical names. An unknown keyword
// throws ArgumentException, as the real builder does.
using System.Collections.Generic;
using System.Data.Common;

namespace System.Data.SqlClient
{
    internal sealed class SqlConnectionStringBuilder : DbConnectionStringBuilder
    {
        private static readonly Dictionary<string, string> Keywords = CreateKeywords();

        private static readonly HashSet<string> Booleans = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
        {
            "Integrated Security", "Persist Security Info", "Encrypt", "TrustServerCertificate", "MultipleActiveResultSets",
            "Pooling", "Enlist", "Asynchronous Processing", "Replication", "User Instance", "Context Connection", "MultiSubnetFailover"
        };

        public SqlConnectionStringBuilder() { }

        public SqlConnectionStringBuilder(string connectionString)
        {
            ConnectionString = connectionString;
        }

        private static Dictionary<string, string> CreateKeywords()
        {
            var keywords = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            foreach (var name in new[] { "Data Source", "Initial Catalog", "Integrated Security", "User ID", "Password", "Persist Security Info",
                "Application Name", "Connect Timeout", "Encrypt", "TrustServerCertificate", "MultipleActiveResultSets", "Pooling",
                "Max Pool Size", "Min Pool Size", "Workstation ID", "Packet Size", "AttachDbFilename", "Current Language",
                "Failover Partner", "Asynchronous Processing", "Load Balance Timeout", "Enlist", "Network Library", "Replication",
                "Transaction Binding", "Type System Version", "User Instance", "Context Connection", "ApplicationIntent",
                "MultiSubnetFailover", "ConnectRetryCount", "ConnectRetryInterval" })
                keywords[name] = name;
            string[,] synonyms =
            {
                { "server", "Data Source" }, { "address", "Data Source" }, { "addr", "Data Source" }, { "network address", "Data Source" },
                { "database", "Initial Catalog" }, { "uid", "User ID" }, { "user", "User ID" }, { "pwd", "Password" },
                { "trusted_connection", "Integrated Security" }, { "persistsecurityinfo", "Persist Security Info" },
                { "app", "Application Name" }, { "timeout", "Connect Timeout" }, { "connection timeout", "Connect Timeout" },
                { "language", "Current Language" }, { "wsid", "Workstation ID" }, { "extended properties", "AttachDbFilename" },
                { "initial file name", "AttachDbFilename" }, { "net", "Network Library" }, { "network", "Network Library" },
                { "connection lifetime", "Load Balance Timeout" },
            };
            for (int i = 0; i < synonyms.GetLength(0); i++)
                keywords[synonyms[i, 0]] = synonyms[i, 1];
            return keywords;
        }

        public override object this[string keyword]
        {
            get
            {
                object value;
                // Unlike the real builder, an unsupported keyword gives an empty string here
                // instead of an ArgumentException, and a supported keyword that is not set gives
                // an empty string instead of its typed default, such as false or 15.
                return TryGetValue(keyword, out value) ? value : string.Empty;
            }
            set
            {
                string name;
                if (keyword == null || !Keywords.TryGetValue(keyword.Trim(), out name))
                    throw new ArgumentException("Keyword not supported: '" + keyword + "'.");
                if (value == null)
                {
                    base.Remove(name);
                    return;
                }
                var text = Convert.ToString(value);
                if (Booleans.Contains(name))
                    text = IsTrue(text) ? "True" : "False";
                // Every value is kept as text, so a non-numeric Connect Timeout is accepted here
                // and fails only when ConnectTimeout is read, while the real builder stores typed
                // values and rejects it when it is set.
                base[name] = text;
            }
        }

        public override bool TryGetValue(string keyword, out object value)
        {
            string name;
            value = null;
            return keyword != null && Keywords.TryGetValue(keyword.Trim(), out name) && base.TryGetValue(name, out value);
        }

        public override bool ContainsKey(string keyword)
        {
            string name;
            return keyword != null && Keywords.TryGetValue(keyword.Trim(), out name) && base.ContainsKey(name);
        }

        public override bool Remove(string keyword)
        {
            string name;
            return keyword != null && Keywords.TryGetValue(keyword.Trim(), out name) && base.Remove(name);
        }

        private static bool IsTrue(string text)
        {
            text = (text ?? string.Empty).Trim();
            if (text.Equals("sspi", StringComparison.OrdinalIgnoreCase) || text.Equals("yes", StringComparison.OrdinalIgnoreCase) || text.Equals("true", StringComparison.OrdinalIgnoreCase))
                return true;
            if (text.Equals("no", StringComparison.OrdinalIgnoreCase) || text.Equals("false", StringComparison.OrdinalIgnoreCase))
                return false;
            throw new ArgumentException("Invalid value for key '" + text + "'.");
        }

        private string Get(string name) => Convert.ToString(this[name]);

        public string DataSource { get { return Get("Data Source"); } set { this["Data Source"] = value; } }
        public string InitialCatalog { get { return Get("Initial Catalog"); } set { this["Initial Catalog"] = value; } }
        public string UserID { get { return Get("User ID"); } set { this["User ID"] = value; } }
        public string Password { get { return Get("Password"); } set { this["Password"] = value; } }
        public string ApplicationName { get { return Get("Application Name"); } set { this["Application Name"] = value; } }
        public bool IntegratedSecurity { get { return Get("Integrated Security") == "True"; } set { this["Integrated Security"] = value; } }
        public bool PersistSecurityInfo { get { return Get("Persist Security Info") == "True"; } set { this["Persist Security Info"] = value; } }

        public int ConnectTimeout
        {
            get { var text = Get("Connect Timeout"); return text.Length == 0 ? 15 : int.Parse(text); }
            set { this["Connect Timeout"] = value; }
        }
    }
}
