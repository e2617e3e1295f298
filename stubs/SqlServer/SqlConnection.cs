// Stand-in for System.Data.SqlClient.SqlConnection (SQL Server can't be had here): opens the
// database named by "Initial Catalog" as a SQLite file, <catalog>.db in the folder named by the
// environment variable SQLSERVER_DATA_DIR (default: a "data" folder beside the program).
// Other catalogs named in the SQL (DB..TABLE) are attached on demand. See TSqlRewriter.
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.IO;
using Mono.Data.Sqlite;

namespace System.Data.SqlClient
{
    internal sealed class SqlConnection : DbConnection, ICloneable
    {
        private string _connectionString = string.Empty;
        private SqliteConnection _inner;
        private readonly HashSet<string> _attached = new HashSet<string>(StringComparer.OrdinalIgnoreCase);

        public SqlConnection() { }

        public SqlConnection(string connectionString)
        {
            ConnectionString = connectionString;
        }

        public override string ConnectionString
        {
            get { return _connectionString; }
            set { _connectionString = value ?? string.Empty; }
        }

        public override string Database
        {
            get
            {
                var catalog = new SqlConnectionStringBuilder(_connectionString).InitialCatalog;
                return string.IsNullOrEmpty(catalog) ? "master" : catalog;
            }
        }

        public override string DataSource => new SqlConnectionStringBuilder(_connectionString).DataSource;

        public override string ServerVersion => "12.00.0000";

        public override int ConnectionTimeout => 15;

        public override ConnectionState State => _inner == null ? ConnectionState.Closed : _inner.State;

        internal SqliteConnection Inner => _inner;

        /// <summary>The folder that holds one SQLite file per catalog.</summary>
        public static string DataFolder
        {
            get
            {
                var folder = Environment.GetEnvironmentVariable("SQLSERVER_DATA_DIR");
                return string.IsNullOrEmpty(folder) ? Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data") : folder;
            }
        }

        internal static string CatalogPath(string catalog)
        {
            return Path.Combine(DataFolder, catalog.ToLowerInvariant() + ".db");
        }

        public override void Open()
        {
            if (State == ConnectionState.Open)
                throw new InvalidOperationException("The connection is already open.");
            Directory.CreateDirectory(DataFolder);
            _attached.Clear();
            TSqlFunctions.Register();
            // Mono's net.tcp binding always holds a TransactionFlowBindingElement: opening its channel factory or
            // listener puts a TransactionScope on the opening thread that is never disposed, and closing it
            // completes that scope. Enlist=False keeps a connection out of that transaction (no part uses
            // TransactionScope); Mono.Data.Sqlite's Open still reads Transaction.Current, which throws once the
            // scope is complete ("already complete"), so it opens with the ambient transaction suppressed.
            _inner = new SqliteConnection("Data Source=" + CatalogPath(Database) + ";Version=3;Enlist=False;");
            using (new System.Transactions.TransactionScope(System.Transactions.TransactionScopeOption.Suppress))
                _inner.Open();
            OnStateChange(new StateChangeEventArgs(ConnectionState.Closed, ConnectionState.Open));
        }

        public override void Close()
        {
            if (_inner != null)
            {
                _inner.Dispose();
                _inner = null;
                OnStateChange(new StateChangeEventArgs(ConnectionState.Open, ConnectionState.Closed));
            }
        }

        public override void ChangeDatabase(string databaseName)
        {
            var builder = new SqlConnectionStringBuilder(_connectionString) { InitialCatalog = databaseName };
            _connectionString = builder.ConnectionString;
            if (_inner != null)
            {
                Close();
                Open();
            }
        }

        /// <summary>Attaches another catalog's file under its own name, once per open connection.</summary>
        internal void Attach(string catalog)
        {
            if (_inner == null || _attached.Contains(catalog) || string.Equals(catalog, Database, StringComparison.OrdinalIgnoreCase))
                return;
            using (var command = _inner.CreateCommand())
            {
                command.CommandText = "ATTACH DATABASE @file AS [" + catalog.Replace("]", "]]") + "]";
                command.Parameters.Add(new SqliteParameter("@file", CatalogPath(catalog)));
                command.ExecuteNonQuery();
            }
            _attached.Add(catalog);
        }

        public new SqlTransaction BeginTransaction()
        {
            return BeginTransaction(IsolationLevel.Unspecified);
        }

        public new SqlTransaction BeginTransaction(IsolationLevel isolationLevel)
        {
            if (_inner == null)
                throw new InvalidOperationException("BeginTransaction requires an open connection.");
            var level = isolationLevel == IsolationLevel.ReadUncommitted ? IsolationLevel.ReadCommitted : IsolationLevel.Serializable;
            return new SqlTransaction(this, _inner.BeginTransaction(level), isolationLevel);
        }

        protected override DbTransaction BeginDbTransaction(IsolationLevel isolationLevel)
        {
            return BeginTransaction(isolationLevel);
        }

        public new SqlCommand CreateCommand()
        {
            return new SqlCommand { Connection = this };
        }

        protected override DbCommand CreateDbCommand()
        {
            return CreateCommand();
        }

        public object Clone()
        {
            return new SqlConnection(_connectionString);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                Close();
            base.Dispose(disposing);
        }
    }
}
