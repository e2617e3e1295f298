/*
 * Plain settings objects for data access, filled in by the caller and read by
 * NDALConfigurator.Configure. The section holds the context provider choice and the database
 * element, and the database element holds the hibernate properties, the mapping assemblies and the
 * named connection strings. The constructors create every nested element and list, so a new
 * section can be filled without null checks. MappingAssembly is the loaded form of a mapping
 * assembly entry, which the configurator hands to a mapping provider.
 */
using System.Collections.Generic;

namespace Dorlevel.Framework.Persister.Cfg
{
    /// <summary>
    /// Database product named by DatabaseElement.DbType; SqlServer is the first member, so it is
    /// the value of a new element.
    /// </summary>
    public enum NDbType
    {
        SqlServer,
        Oracle
    }

    /// <summary>How long one persister session lives: the whole application, or one thread.</summary>
    public enum NContextLevel
    {
        Application,
        Thread
    }

    /// <summary>Data access settings handed to NDALConfigurator.Configure.</summary>
    public class NDALConfigurationSection
    {
        public NDALConfigurationSection()
        {
            ContextProvider = new ContextProviderElement();
            Database = new DatabaseElement();
        }

        public ContextProviderElement ContextProvider { get; set; }
        public bool UseExtensions { get; set; }
        public DatabaseElement Database { get; set; }
    }

    public class ContextProviderElement
    {
        /// <summary>
        /// Defaults to Application, the first member, when it is never set.
        /// </summary>
        public NContextLevel ContextLevel { get; set; }

        /// <summary>Assembly-qualified name of an INContextProvider; empty picks one by ContextLevel.</summary>
        public string CustomProvider { get; set; }
    }

    public class DatabaseElement
    {
        public DatabaseElement()
        {
            Hibernate = new HibernateElement();
            ConnectionStrings = new ConnectionStringCollection();
        }

        public NDbType DbType { get; set; }
        public bool UseSameCredentialForAllDBs { get; set; }
        public bool TurkishConversion { get; set; }
        public HibernateElement Hibernate { get; set; }
        public ConnectionStringCollection ConnectionStrings { get; set; }
    }

    public class HibernateElement
    {
        public HibernateElement()
        {
            HibernateProperties = new List<HibernatePropertyElement>();
            MappingAssemblies = new List<MappingAssemblyElement>();
        }

        public bool IgnoreValidateRowCount { get; set; }
        public bool UseDefaultInterceptor { get; set; }
        public List<HibernatePropertyElement> HibernateProperties { get; set; }
        public List<MappingAssemblyElement> MappingAssemblies { get; set; }
    }

    public class HibernatePropertyElement
    {
        /// <summary>
        /// The configurator sets these on the NHibernate Configuration in list order, so a later
        /// entry with the same Name replaces an earlier one.
        /// </summary>
        public string Name { get; set; }
        public string Value { get; set; }
    }

    public class MappingAssemblyElement
    {
        /// <summary>
        /// Passed to Assembly.Load, so it must be an assembly name, not a file path.
        /// </summary>
        public string Assembly { get; set; }
    }

    /// <summary>
    /// A plain list whose order matters, because the configurator falls back to the first entry
    /// when no entry is marked Default.
    /// </summary>
    public class ConnectionStringCollection : List<ConnectionStringElement>
    {
    }

    public class ConnectionStringElement
    {
        public string Name { get; set; }
        public string ConnectionString { get; set; }
        /// <summary>
        /// If several entries set this, the configurator takes the first of them in list order.
        /// </summary>
        public bool Default { get; set; }
    }

    /// <summary>An assembly whose mappings are about to be loaded (see IMappingProvider).</summary>
    public class MappingAssembly
    {
        public string Name { get; set; }
        public System.Reflection.Assembly Assembly { get; set; }
    }
}
