/*
 * Extends the ELMAH SQL error log so that the connection string it hands out is the result of
 * ConnectionStringHelper.DecryptPassword on the configured one. Each constructor computes that
 * value once, and the override returns the stored field.
 */
using Elmah;
using Dorlevel.HR.Lib.Helpers;
using System.Collections;

namespace HR.Rest.WebApi.Providers
{
    public class HrSqlErrorLog: SqlErrorLog
    {
        private readonly string _decryptedConnectionString;

        public override string ConnectionString => _decryptedConnectionString;

        public HrSqlErrorLog(IDictionary config) : base(config)
        {            
            // This must read base.ConnectionString, because the overridden property would return
            // the field, which is still unassigned at this point.
            var encryptedConnectionString = base.ConnectionString;

            _decryptedConnectionString = ConnectionStringHelper.DecryptPassword(encryptedConnectionString);
        }

        public HrSqlErrorLog(string connectionString) : base(connectionString)
        {
            _decryptedConnectionString = ConnectionStringHelper.DecryptPassword(base.ConnectionString);
        }
    }
}
