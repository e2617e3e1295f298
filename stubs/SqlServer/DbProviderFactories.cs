// Stand-in for System.Data.Common.DbProviderFactories, for code that asks it for "System.Data.SqlClient":
// Mono always answers that invariant name with its own SqlClient (a config registration does not replace it),
// so this type, compiled into the project, hands out the SQL Server stand-in instead. Other names go to the
// framework's DbProviderFactories.
using System.Reflection;

namespace System.Data.Common
{
    internal static class DbProviderFactories
    {
        public static DbProviderFactory GetFactory(string providerInvariantName)
        {
            if (providerInvariantName == "System.Data.SqlClient")
                return System.Data.SqlClient.SqlClientFactory.Instance;
            var framework = typeof(DbProviderFactory).Assembly.GetType("System.Data.Common.DbProviderFactories");
            return (DbProviderFactory)framework.GetMethod("GetFactory", new[] { typeof(string) }).Invoke(null, new object[] { providerInvariantName });
        }
    }
}
