// Stand-in for System.Data.SqlClient.SqlClientFactory, for code that asks
// DbProviderFactories.GetFactory("System.Data.SqlClient"): the DbProviderFactories stand-in beside it
// hands out this factory (Mono ignores a config registration under that invariant name).
using System.Data.Common;

namespace System.Data.SqlClient
{
    internal sealed class SqlClientFactory : DbProviderFactory
    {
        public static readonly SqlClientFactory Instance = new SqlClientFactory();

        public override DbCommand CreateCommand() => new SqlCommand();
        public override DbConnection CreateConnection() => new SqlConnection();
        public override DbConnectionStringBuilder CreateConnectionStringBuilder() => new SqlConnectionStringBuilder();
        public override DbDataAdapter CreateDataAdapter() => new SqlDataAdapter();
        public override DbParameter CreateParameter() => new SqlParameter();
    }
}
