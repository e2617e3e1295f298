using System;
using Dorlevel.Framework.Persister.Cfg;
using Dorlevel.Framework.Persister.Providers;
using NHibernate.Tool.hbm2ddl;
using Configuration = NHibernate.Cfg.Configuration;

namespace Dorlevel.HR.DataAccess
{
    /// <summary>
    /// Sets up the HR database for the framework persister: SQLite through NHibernate's SQLite
    /// driver, the by-code mappings of this assembly, one session per thread, and the schema
    /// created or extended from the mappings (SchemaUpdate), so an empty database is ready at start.
    /// </summary>
    public static class HRDatabase
    {
        public static void Configure(string connectionString, IMappingProvider mappingProvider = null, Action<Configuration> customize = null)
        {
            var section = new NDALConfigurationSection();
            section.ContextProvider.ContextLevel = NContextLevel.Thread;
            section.ContextProvider.CustomProvider = typeof(ThreadSessionProvider).AssemblyQualifiedName;
            section.Database.ConnectionStrings.Add(new ConnectionStringElement { ConnectionString = connectionString, Default = true });
            var properties = section.Database.Hibernate.HibernateProperties;
            properties.Add(new HibernatePropertyElement { Name = "dialect", Value = typeof(NHibernate.Dialect.SQLiteDialect).AssemblyQualifiedName });
            properties.Add(new HibernatePropertyElement { Name = "connection.driver_class", Value = typeof(NHibernate.Driver.SQLite20Driver).AssemblyQualifiedName });
            section.Database.Hibernate.MappingAssemblies.Add(new MappingAssemblyElement { Assembly = typeof(HRDatabase).Assembly.GetName().Name });
            NDALConfigurator.Configure(section, mappingProvider, cfg =>
            {
                if (customize != null) customize(cfg);
                new SchemaUpdate(cfg).Execute(false, true);
            });
        }
    }
}
