/*
 * Runs raw SQL text against SQL Server through ADO.NET's provider factory. Each public operation
 * opens a fresh connection via GetConnection, optionally pointed at another database by overriding
 * the initial catalog, runs one command, and closes the connection in a finally block. The single
 * _connection field is overwritten by every call, so one instance handles one operation at a time.
 * Failures are turned into false, rethrown, or wrapped in a new exception whose message carries
 * the original text.
 */
using System;
using System.Data;
using System.Data.Common;

namespace EReceteImzala.DAO
{
    class BaseDAO : IBaseDAO, IDisposable
    {
        protected readonly DbProviderFactory _sqlFactory;
        /// <summary>
        /// Replaced on each GetConnection call; holds the most recently opened connection, which
        /// the calling method closes before returning.
        /// </summary>
        protected DbConnection _connection;
        protected readonly string _connectionString;

        /// <summary>
        /// Only records that Dispose ran; no resources are held between calls because every
        /// operation closes its own connection.
        /// </summary>
        protected bool disposed;

        #region Constructor

        public BaseDAO(string connectionString)
        {
            // The provider is fixed to SqlClient; GetFactory throws if that provider name is not
            // registered.
            this._sqlFactory = DbProviderFactories.GetFactory("System.Data.SqlClient");
            this._connectionString = connectionString;
        }

        public BaseDAO(DBTypeEnum dbType, string connectionString)
        {
            if (dbType == DBTypeEnum.SqlServer)
            {
                this._sqlFactory = DbProviderFactories.GetFactory("System.Data.SqlClient");
                this._connectionString = connectionString;
            }
            else if (dbType == DBTypeEnum.Oracle)
            {
                // Choosing Oracle fails at construction, so no Oracle instance can exist.
                throw new Exception("Oracle desteklenmemektedir.");
            }
        }
        #endregion Constructor

        #region General Methods

        protected void GetConnection(string schema = null)
        {
            // A new connection object is made per call, so earlier connections are not reused.
            _connection = _sqlFactory.CreateConnection();
            _connection.ConnectionString = _connectionString;
            if (!String.IsNullOrEmpty(schema))
            {
                // Keys in DbConnectionStringBuilder are matched case-insensitively, so "Data
                // Source=srv;Initial Catalog=Main" with schema "Archive" becomes a connection to
                // Archive on the same server.
                DbConnectionStringBuilder scb = new DbConnectionStringBuilder { ConnectionString = this._connectionString };
                scb["initial catalog"] = schema;
                _connection.ConnectionString = scb.ConnectionString;
            }
            _connection.Open();
        }

        public string GetSchema()
        {
            DbConnectionStringBuilder stringBuilder = new DbConnectionStringBuilder { ConnectionString = this._connectionString };
            // Reads the database from the base connection string only; the indexer throws if no
            // initial catalog key is present.
            string databaseName = stringBuilder["initial catalog"].ToString();
            return databaseName;
        }

        /// <summary>
        /// Reports whether a connection can be opened, returning false for any exception instead of
        /// throwing.
        /// </summary>
        public Boolean TestConnection(string schema = null)
        {
            try
            {
                GetConnection(schema);
                return true;
            }
            catch
            {
                return false;
            }
            finally
            {
                if (_connection.State == ConnectionState.Open)
                {
                    _connection.Close();
                }
            }
        }



        public bool ExecuteSqlStatement(string sqlStatement, string schema = null)
        {
            try
            {
                GetConnection(schema);
                DbCommand cmd = _sqlFactory.CreateCommand();
                cmd.CommandText = sqlStatement;
                cmd.Connection = _connection;
                cmd.ExecuteNonQuery();
                return true;
            }
            catch (Exception ex)
            {
                // The new message joins the message, inner exception and stack trace text, and the
                // original is kept as the inner exception.
                throw new Exception(ex.Message + Environment.NewLine + ex.InnerException + Environment.NewLine + ex.StackTrace, ex);
            }
            finally
            {
                _connection.Close();
            }
        }

        public bool IsExistInDB(string sqlStatement, string schema = null)
        {
            try
            {
                GetConnection(schema);
                DbCommand cmd = _sqlFactory.CreateCommand();
                cmd.Connection = _connection;
                cmd.CommandText = sqlStatement;
                // Looks only at the first column of the first row: a count of 1 gives true, while
                // 0, 2 or a null result (converted to 0) give false.
                return Convert.ToInt32(cmd.ExecuteScalar()) == 1;
            }
            finally
            {
                if (_connection.State == ConnectionState.Open)
                {
                    _connection.Close();
                }
            }
        }

        public bool ExecuteDDLStatement(string sqlStatement, string schema = null)
        {

            DbTransaction transaction = null;
            try
            {
                GetConnection(schema);
                // The statement runs inside a transaction so a failure can be rolled back before
                // the exception propagates.
                transaction = _connection.BeginTransaction();

                DbCommand cmd = _sqlFactory.CreateCommand();
                cmd.Connection = _connection;
                cmd.Transaction = transaction;
                cmd.CommandText = sqlStatement;
                cmd.ExecuteNonQuery();
                transaction.Commit();
                return true;
            }
            catch
            {
                // Rollback is attempted only while the connection is still open, then the original
                // exception is rethrown unchanged.
                if (_connection.State == ConnectionState.Open)
                {
                    if (transaction != null)
                    {
                        transaction.Rollback();
                    }
                    _connection.Close();
                }
                throw;
            }
            finally
            {
                if (_connection.State == ConnectionState.Open)
                {
                    _connection.Close();
                }
            }
        }

        public object GetScalar(string sqlStatement, string schema = null)
        {
            try
            {
                GetConnection(schema);
                DbCommand cmd = _sqlFactory.CreateCommand();
                cmd.CommandText = sqlStatement;
                cmd.Connection = _connection;
                return cmd.ExecuteScalar();
            }
            catch (Exception ex)
            {
                // The original error details survive only as text in the message of the new
                // exception.
                throw new Exception(ex.Message + Environment.NewLine + ex.InnerException + Environment.NewLine + ex.StackTrace);
            }
            finally
            {
                _connection.Close();
            }
        }
        #endregion

        #region IDisposable

        // Public implementation of Dispose pattern callable by consumers.
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        // Protected implementation of Dispose pattern. 
        protected virtual void Dispose(bool disposing)
        {
            // Repeated Dispose calls return early and change nothing.
            if (disposed)
                return;

            disposed = true;
        }
        #endregion
    }
}
