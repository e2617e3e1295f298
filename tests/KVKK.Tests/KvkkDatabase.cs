using System;
using System.IO;
using System.Reflection;
using System.Data.SqlClient;
using Dapper;
using KVKK.Business.Integration;
using KVKK.Configuration;
using KVKK.Helpers;
using KVKK.Lib.Helpers;
using KVKK.DataAccess.Configuration;
using KVKK.Lib.Configuration;
using KVKK.Lib.SqlQueryGenerator;
using KVKK.Objects.Domain;
using KVKK.Objects.Enums;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace KVKK.Tests
{
    /// <summary>
    /// A fresh BP database in its own folder of the SQL Server stand-in, set up as the program's
    /// start does it (settings, query generator, Dapper maps, integration, script manager, masks,
    /// field catalog).
    /// </summary>
    internal static class KvkkDatabase
    {
        public static void Fresh(ProductTypeEnum product = ProductTypeEnum.BP)
        {
            Connect(product);
            PayrollIntegration.Instance.ManageScriptVersion();
            AnonymousDefinitionHelper.ClearCache();
            ConfigurationHelper.LoadAnonymousDefinition();
            ModelConfigurator.Init(product);
            UserModel.CurrentUser = new UserModel { Id = 1, UserName = "admin" };
        }

        /// <summary>An empty database folder, settings, query generator, Dapper maps and integration.</summary>
        public static void Connect(ProductTypeEnum product)
        {
            var folder = Path.Combine(Path.GetTempPath(), "kvkk-tests", Guid.NewGuid().ToString("N"));
            Environment.SetEnvironmentVariable("SQLSERVER_DATA_DIR", folder);
            AppConfiguration.ConnectionStrings["kvkk"] = "Data Source=.;Initial Catalog=KVKK;Integrated Security=True";
            AppConfiguration.DatabaseTypeInternal = 1;
            AppConfiguration.ProductType = product;
            AppConfiguration.WorkArea = "001";
            SqlQueryGenerator.Init(AppConfiguration.DatabaseType);
            // DALConfigurator.Configure reads App.config; the tests set the string above and
            // register its Dapper maps directly.
            typeof(DALConfigurator).GetMethod("RegisterPropertyTypeMappers", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, null);
            PayrollIntegration.Init(product);
        }

        public static T Scalar<T>(string sql)
        {
            using (var connection = new SqlConnection(AppConfiguration.KvkkConnectionString))
            {
                connection.Open();
                return connection.ExecuteScalar<T>(sql);
            }
        }
    }
}
