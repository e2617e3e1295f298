/*
 * Passes AppConfiguration.DatabaseType to SqlQueryGenerator.Init.
 */
using KVKK.Lib.Configuration;
using KVKK.Lib.SqlQueryGenerator;

namespace KVKK.Configuration
{
    public static class DIConfigurator
    {
        public static void Configure()
        {
            SqlQueryGenerator.Init(AppConfiguration.DatabaseType);
        }
    }
}
