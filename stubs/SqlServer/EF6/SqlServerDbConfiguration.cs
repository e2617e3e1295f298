// Stand-in glue between Entity Framework 6 and the SQL Server stand-in (SQL Server can't be had here),
// linked as source into a project whose EF6 contexts use a System.Data.SqlClient connection string:
//   <Compile Include="../stubs/SqlServer/EF6/*.cs" Link="stubs/SqlServer/EF6/%(Filename)%(Extension)" />
// EF6 finds this DbConfiguration in the contexts' assembly by itself. It hands out the stand-in's
// SqlConnection for "System.Data.SqlClient" and wraps EF6's own SqlProviderServices: EF6's provider
// manifest and T-SQL generation stay as they are; only the generated command (text and parameters) is
// handed on to the stand-in's SqlCommand, which rewrites the T-SQL where SQLite differs. The database is
// the one the program's own scripts set up, so EF6 neither creates nor checks it (no initializer).
using System.Collections.Generic;
using System.Data.Common;
using System.Data.Entity;
using System.Data.Entity.Core.Common;
using System.Data.Entity.Core.Common.CommandTrees;
using System.Data.Entity.Core.Metadata.Edm;
using System.Data.Entity.Infrastructure;
using System.Data.Entity.Infrastructure.DependencyResolution;
using System.Data.Entity.SqlServer;
using System.Linq;

namespace System.Data.SqlClient
{
    internal sealed class SqlServerDbConfiguration : DbConfiguration
    {
        public SqlServerDbConfiguration()
        {
            SetProviderFactory("System.Data.SqlClient", SqlClientFactory.Instance);
            SetProviderServices("System.Data.SqlClient", SqlServerStandInProviderServices.Instance);
            SetProviderFactoryResolver(new StandInFactoryResolver());
            AddDependencyResolver(new NoInitializerResolver());
        }

        private sealed class StandInFactoryResolver : IDbProviderFactoryResolver
        {
            public DbProviderFactory ResolveProviderFactory(DbConnection connection)
            {
                if (connection is System.Data.Entity.Core.EntityClient.EntityConnection)
                    return System.Data.Entity.Core.EntityClient.EntityProviderFactory.Instance;
                return SqlClientFactory.Instance;
            }
        }

        /// <summary>Answers every IDatabaseInitializer&lt;TContext&gt; with NullDatabaseInitializer.</summary>
        private sealed class NoInitializerResolver : IDbDependencyResolver
        {
            public object GetService(Type type, object key)
            {
                if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(IDatabaseInitializer<>))
                    return Activator.CreateInstance(typeof(NullDatabaseInitializer<>).MakeGenericType(type.GetGenericArguments()));
                return null;
            }

            public IEnumerable<object> GetServices(Type type, object key)
            {
                var service = GetService(type, key);
                return service == null ? Enumerable.Empty<object>() : new[] { service };
            }
        }
    }

    /// <summary>EF6's SqlProviderServices, with the commands it builds moved onto the stand-in's SqlCommand.</summary>
    internal sealed class SqlServerStandInProviderServices : DbProviderServices
    {
        public static readonly SqlServerStandInProviderServices Instance = new SqlServerStandInProviderServices();

        private static DbProviderServices Inner => SqlProviderServices.Instance;

        protected override DbCommandDefinition CreateDbCommandDefinition(DbProviderManifest providerManifest, DbCommandTree commandTree)
        {
            return new StandInCommandDefinition(Inner.CreateCommandDefinition(providerManifest, commandTree));
        }

        /// <summary>SQL Server 2008's T-SQL (TOP and ROW_NUMBER paging), which the stand-in rewrites.</summary>
        protected override string GetDbProviderManifestToken(DbConnection connection) => "2008";

        protected override DbProviderManifest GetDbProviderManifest(string manifestToken) => Inner.GetProviderManifest(manifestToken);

        protected override void SetDbParameterValue(DbParameter parameter, TypeUsage parameterType, object value)
        {
            parameter.Value = value ?? DBNull.Value;
        }

        protected override bool DbDatabaseExists(DbConnection connection, int? commandTimeout, StoreItemCollection storeItemCollection) => true;

        private sealed class StandInCommandDefinition : DbCommandDefinition
        {
            private readonly DbCommandDefinition _inner;

            public StandInCommandDefinition(DbCommandDefinition inner)
            {
                _inner = inner;
            }

            public override DbCommand CreateCommand()
            {
                var generated = _inner.CreateCommand();
                var command = new SqlCommand(generated.CommandText) { CommandType = generated.CommandType };
                foreach (DbParameter parameter in generated.Parameters)
                    command.Parameters.Add(new SqlParameter(parameter.ParameterName, parameter.Value)
                    {
                        DbType = parameter.DbType,
                        Direction = parameter.Direction,
                        Size = parameter.Size,
                        IsNullable = parameter.IsNullable
                    });
                return command;
            }
        }
    }
}
