/*
 * Builds the persistence configuration for the report service and hands it to NDALConfigurator in
 * one call. It first sets up the event log. It then reads the connection string from the report
 * service settings and parses it to choose SQL Server or Oracle. After that it fills in the
 * context provider, the database element, and the dialect, provider and driver properties for the
 * chosen database, followed by the batch size and mapping assemblies shared by both. Because
 * EventLogManager is initialized here, nothing the managers log is recorded until Configure has
 * run.
 */
using System.Data.Common;
using Dorlevel.Services.Report.Business.Managers;
using Dorlevel.Services.Report.Contracts.Settings;
using Dorlevel.Framework.Persister.Cfg;
using Dorlevel.Framework.Persister.Database.Context;

namespace Dorlevel.Services.Report.Business
{
	public class DbConfigurator
    {
        public static void Configure()
        {
            // The log is set up before any other step, so the managers can record errors from then
            // on. Until this runs, EventLogManager.Write drops its entries without a trace.
            EventLogManager.Initialize("Dorlevel Report Service Log Event");
            string cs = ReportServiceAppSettings.ReportServiceSettings().ConnectionString;
	        	
            // DbConnectionStringBuilder parses the text into key/value pairs. A malformed
            // connection string throws an ArgumentException here, and Configure does not catch it.
            DbConnectionStringBuilder dbConnectionStringBuilder = new DbConnectionStringBuilder();
			dbConnectionStringBuilder.ConnectionString = cs;

            // Only the presence of an initial catalog key picks SQL Server. For example, "Data
            // Source=s;Initial Catalog=Reports" gives SqlServer, while "Data Source=orcl;User
            // Id=u" gives Oracle. Any string without that key, including one that names its
            // database with "Database=", is treated as Oracle.
            NDbType dbType = (dbConnectionStringBuilder.ContainsKey("initial catalog") || dbConnectionStringBuilder.ContainsKey("Initial Catalog")) ? NDbType.SqlServer : NDbType.Oracle;


            // The custom provider is given as an assembly-qualified name, a string the framework
            // resolves to SingleContextProvider. Its context is held at application level.
            var cfg = new NDALConfigurationSection
            {
                ContextProvider = new ContextProviderElement
                {
                    ContextLevel = NContextLevel.Application,
                    CustomProvider = typeof(SingleContextProvider).AssemblyQualifiedName,
                },
                UseExtensions = true,
                Database = new DatabaseElement
                {
                    DbType = dbType,
                    UseSameCredentialForAllDBs = true
                }
            };

            cfg.Database.TurkishConversion = false;

            cfg.Database.Hibernate = new HibernateElement
            {
                IgnoreValidateRowCount = true,
                UseDefaultInterceptor = true
            };

            // This is the one connection string the framework receives. It is marked Default and
            // carries the exact text read from settings.
            cfg.Database.ConnectionStrings = new ConnectionStringCollection
            {
                new ConnectionStringElement
                {
                    Name = "",
                    ConnectionString = cs,
                    Default = true
                }
            };

            // The dbType chosen above drives this branch. Both branches add the same three
            // property names (dialect, connection.provider and connection.driver_class) with
            // database-specific types, plus connection.connection_string, so adding support for
            // another database means supplying all four.
            if (cfg.Database.DbType == NDbType.SqlServer)
            {

                cfg.Database.Hibernate.HibernateProperties.Add(new HibernatePropertyElement
                {
                    Name = "dialect",
                    Value = typeof(Framework.Persister.Hibernate.Dialect.NMsSql2008Dialect).AssemblyQualifiedName
                });

                cfg.Database.Hibernate.HibernateProperties.Add(new HibernatePropertyElement
                {
                    Name = "connection.provider",
                    Value = typeof(Framework.Persister.Hibernate.Provider.DorlevelSqlProvider).AssemblyQualifiedName
                });

                cfg.Database.Hibernate.HibernateProperties.Add(new HibernatePropertyElement
                {
                    Name = "connection.driver_class",
                    Value = typeof(Framework.Persister.Hibernate.Driver.NSql2008Driver).AssemblyQualifiedName
                });

                cfg.Database.Hibernate.HibernateProperties.Add(new HibernatePropertyElement
                {
                    Name = "connection.connection_string",
                    Value = "Data Source=Server;Initial Catalog=Catalog;Persist Security Info=True;User ID=id;Password=pass"
                });
            }
            else
            {
                cfg.Database.Hibernate.HibernateProperties.Add(new HibernatePropertyElement
                {
                    Name = "dialect",
                    Value = typeof(Framework.Persister.Hibernate.Dialect.NOracle10gDialect).AssemblyQualifiedName
                });
                cfg.Database.Hibernate.HibernateProperties.Add(new HibernatePropertyElement
                {
                    Name = "connection.provider",
                    Value = typeof(Framework.Persister.Hibernate.Provider.DorlevelOracleProvider).AssemblyQualifiedName
                });

                cfg.Database.Hibernate.HibernateProperties.Add(new HibernatePropertyElement
                {
                    Name = "connection.driver_class",
                    Value = typeof(Framework.Persister.Hibernate.Driver.NOracleDriver).AssemblyQualifiedName
                });

                cfg.Database.Hibernate.HibernateProperties.Add(new HibernatePropertyElement
                {
                    Name = "connection.connection_string",
                    Value = "Data Source=Server;User ID=id;Password=pass"
                });
            }
			
            // This is added after the branch, so it applies to both databases. It lets up to 30
            // statements be sent to the database in one batch.
            cfg.Database.Hibernate.HibernateProperties.Add(new HibernatePropertyElement
            {
                Name = "adonet.batch_size",
                Value = "30"
            });

            // Mapping assemblies are listed by name and must be loadable at run time.
            // ReportApplication's entities, such as NReportOutput and NReportInfo, are in the
            // Dorlevel.Reporting.Contracts namespace.
            cfg.Database.Hibernate.MappingAssemblies.Add(new MappingAssemblyElement { Assembly = "Dorlevel.Reporting.Contracts" });
            cfg.Database.Hibernate.MappingAssemblies.Add(new MappingAssemblyElement { Assembly = "Dorlevel.Services.Report.Contracts" });
            // This is the last step, and every setting must be in place before it runs.
            NDALConfigurator.Configure(cfg);
		}	
    }
}
