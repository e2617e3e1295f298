// Stand-in for System.Data.SqlClient.SqlTransaction: a SQLite transaction on the connection's file.
using System.Data;
using System.Data.Common;
using Mono.Data.Sqlite;

namespace System.Data.SqlClient
{
    internal sealed class SqlTransaction : DbTransaction
    {
        private readonly SqlConnection _connection;
        private readonly IsolationLevel _isolationLevel;

        internal SqlTransaction(SqlConnection connection, SqliteTransaction inner, IsolationLevel isolationLevel)
        {
            _connection = connection;
            Inner = inner;
            _isolationLevel = isolationLevel == IsolationLevel.Unspecified ? IsolationLevel.ReadCommitted : isolationLevel;
        }

        internal SqliteTransaction Inner { get; }

        /// <summary>
        /// Connection stays set after Commit or Rollback here; the real SqlTransaction returns null
        /// then.
        /// </summary>
        public new SqlConnection Connection => _connection;
        protected override DbConnection DbConnection => _connection;
        public override IsolationLevel IsolationLevel => _isolationLevel;

        public override void Commit() => Inner.Commit();
        public override void Rollback() => Inner.Rollback();

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                Inner.Dispose();
            base.Dispose(disposing);
        }
    }
}
