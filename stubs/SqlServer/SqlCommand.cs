// Stand-in for System.Data.SqlClient.SqlCommand: rewrites the T-SQL where SQLite differs
// (TSqlRewriter) and runs it on the connection's SQLite database through Mono.Data.Sqlite.
using System.Data;
using System.Data.Common;
using Mono.Data.Sqlite;

namespace System.Data.SqlClient
{
    internal sealed class SqlCommand : DbCommand, ICloneable
    {
        private readonly SqlParameterCollection _parameters = new SqlParameterCollection();
        private SqlConnection _connection;
        private SqlTransaction _transaction;

        public SqlCommand() { }

        public SqlCommand(string cmdText) { CommandText = cmdText; }

        public SqlCommand(string cmdText, SqlConnection connection)
        {
            CommandText = cmdText;
            _connection = connection;
        }

        public SqlCommand(string cmdText, SqlConnection connection, SqlTransaction transaction)
            : this(cmdText, connection)
        {
            _transaction = transaction;
        }

        public override string CommandText { get; set; } = string.Empty;

        public override int CommandTimeout { get; set; } = 30;

        public override CommandType CommandType { get; set; } = CommandType.Text;

        public override bool DesignTimeVisible { get; set; }

        public override UpdateRowSource UpdatedRowSource { get; set; } = UpdateRowSource.Both;

        public new SqlConnection Connection
        {
            get { return _connection; }
            set { _connection = value; }
        }

        protected override DbConnection DbConnection
        {
            get { return _connection; }
            set { _connection = (SqlConnection)value; }
        }

        public new SqlParameterCollection Parameters => _parameters;

        protected override DbParameterCollection DbParameterCollection => _parameters;

        public new SqlTransaction Transaction
        {
            get { return _transaction; }
            set { _transaction = value; }
        }

        protected override DbTransaction DbTransaction
        {
            get { return _transaction; }
            set { _transaction = (SqlTransaction)value; }
        }

        /// <summary>
        /// Does nothing here; the real SqlCommand.Cancel asks the server to stop a command that is
        /// running.
        /// </summary>
        public override void Cancel() { }

        public override void Prepare() { }

        public new SqlParameter CreateParameter()
        {
            return new SqlParameter();
        }

        protected override DbParameter CreateDbParameter()
        {
            return CreateParameter();
        }

        /// <summary>Builds the SQLite command: the rewritten text and the parameters, named with '@'.</summary>
        private SqliteCommand CreateInner()
        {
            if (_connection == null || _connection.State != ConnectionState.Open)
                throw new InvalidOperationException("ExecuteReader requires an open and available Connection.");
            // Stored procedures and TableDirect throw NotSupportedException here, where the real
            // SqlCommand runs stored procedures.
            if (CommandType != CommandType.Text)
                throw new NotSupportedException("The SQL Server stand-in runs text commands only.");

            var inner = _connection.Inner.CreateCommand();
            inner.CommandText = TSqlRewriter.Rewrite(CommandText, _connection);
            inner.CommandTimeout = CommandTimeout;
            if (_transaction != null)
                inner.Transaction = _transaction.Inner;
            foreach (SqlParameter parameter in _parameters)
            {
                // Output and ReturnValue parameters are never sent here, and no parameter gets a
                // value back after execution, unlike the real SqlCommand, which writes those
                // values back.
                if (parameter.Direction != ParameterDirection.Input && parameter.Direction != ParameterDirection.InputOutput)
                    continue;
                var name = parameter.ParameterName ?? string.Empty;
                if (name.Length == 0 || "@:$".IndexOf(name[0]) < 0)
                    name = "@" + name;
                if (inner.CommandText.IndexOf(name, StringComparison.OrdinalIgnoreCase) < 0)
                    continue;
                var value = parameter.Value;
                if (value is Guid)
                    value = value.ToString();
                var innerParameter = new SqliteParameter(name, value ?? DBNull.Value);
                if (parameter.DbType == DbType.Time && value is TimeSpan)
                    innerParameter.Value = value.ToString();
                inner.Parameters.Add(innerParameter);
            }
            return inner;
        }

        public override int ExecuteNonQuery()
        {
            using (var inner = CreateInner())
                return inner.ExecuteNonQuery();
        }

        public override object ExecuteScalar()
        {
            using (var inner = CreateInner())
            {
                return inner.ExecuteScalar();
            }
        }

        public new SqlDataReader ExecuteReader()
        {
            return ExecuteReader(CommandBehavior.Default);
        }

        public new SqlDataReader ExecuteReader(CommandBehavior behavior)
        {
            var inner = CreateInner();
            return new SqlDataReader(inner, inner.ExecuteReader(behavior));
        }

        protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior)
        {
            return ExecuteReader(behavior);
        }

        public object Clone()
        {
            // The clone copies only the name, value, DbType and Direction of each parameter and
            // drops Size and the rest, where the real Clone copies all of a parameter's settings.
            var clone = new SqlCommand(CommandText, _connection, _transaction) { CommandTimeout = CommandTimeout, CommandType = CommandType };
            foreach (SqlParameter parameter in _parameters)
                clone.Parameters.Add(new SqlParameter(parameter.ParameterName, parameter.Value) { DbType = parameter.DbType, Direction = parameter.Direction });
            return clone;
        }
    }
}
