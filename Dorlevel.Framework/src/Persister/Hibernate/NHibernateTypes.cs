using System;
using NHibernate.Connection;
using NHibernate.Dialect;
using NHibernate.Driver;
using NHibernate.Persister.Entity;

namespace Dorlevel.Framework.Persister.Hibernate.Dialect
{
    /// <summary>The product's SQL Server dialect (NHibernate's 2008 dialect).</summary>
    public class NMsSql2008Dialect : MsSql2008Dialect
    {
    }

    /// <summary>The product's Oracle dialect (NHibernate's 10g dialect).</summary>
    public class NOracle10gDialect : Oracle10gDialect
    {
    }
}

namespace Dorlevel.Framework.Persister.Hibernate.Driver
{
    /// <summary>
    /// SQL Server driver of the product. Its connections and commands are the SqlClient classes
    /// compiled into this assembly: here the SQL Server stand-in (stubs/SqlServer), which has no
    /// SqlCommandSet, so statements are sent one by one.
    /// </summary>
    public class NSql2008Driver : Sql2008ClientDriver, NHibernate.AdoNet.IEmbeddedBatcherFactoryProvider
    {
        public override System.Data.Common.DbConnection CreateConnection()
        {
            return new System.Data.SqlClient.SqlConnection();
        }

        public override System.Data.Common.DbCommand CreateCommand()
        {
            return new System.Data.SqlClient.SqlCommand();
        }

        Type NHibernate.AdoNet.IEmbeddedBatcherFactoryProvider.BatcherFactoryClass
        {
            get { return typeof(NHibernate.AdoNet.NonBatchingBatcherFactory); }
        }
    }

    /// <summary>Oracle driver of the product (Oracle's managed provider).</summary>
    public class NOracleDriver : OracleManagedDataClientDriver
    {
    }
}

namespace Dorlevel.Framework.Persister.Hibernate.Provider
{
    /// <summary>Connection provider for SQL Server: connections from the configured connection string.</summary>
    public class DorlevelSqlProvider : DriverConnectionProvider
    {
    }

    /// <summary>Connection provider for Oracle: connections from the configured connection string.</summary>
    public class DorlevelOracleProvider : DriverConnectionProvider
    {
    }
}

namespace Dorlevel.Framework.Persister.Hibernate.Listeners
{
    /// <summary>Base of the NHibernate event listeners that set entity values before they are written.</summary>
    public abstract class NEventListener
    {
        /// <summary>Writes value into the state NHibernate is about to save, at propertyName's position.</summary>
        protected void UpdateValue(string propertyName, object[] state, IEntityPersister persister, object value)
        {
            var index = Array.IndexOf(persister.PropertyNames, propertyName);
            if (index >= 0) state[index] = value;
        }
    }
}
