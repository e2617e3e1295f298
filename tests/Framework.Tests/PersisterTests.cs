/*
 * Runs NPersister and BaseDAO against real databases for a one-table Note entity mapped by code.
 * Each test builds an NDALConfigurationSection in code and passes it to NDALConfigurator.Configure
 * before opening any NPersister scope. Work committed in a scope stays, and a scope disposed
 * without Commit is rolled back. BaseDAO calls inside a scope use the current session, so the
 * tests change loaded entities without calling Save. Clearing NPersister.CurrentSession before a
 * final read makes that read come from the database rather than from the session cache.
 */
using System.IO;
using Dorlevel.Framework.Core.DataAccess;
using Dorlevel.Framework.Persister;
using Dorlevel.Framework.Persister.Cfg;
using NHibernate.Mapping.ByCode.Conformist;
using NHibernate.Tool.hbm2ddl;
using Xunit;

namespace Framework.Tests
{
    public class Note
    {
        /// <summary>
        /// Members are virtual so NHibernate can build lazy-loading proxies for Note.
        /// </summary>
        public virtual int Id { get; set; }
        public virtual string Text { get; set; }
    }

    public class NoteMap : ClassMapping<Note>
    {
        public NoteMap()
        {
            // Native leaves id generation to the database, as the IDENTITY column created in the
            // first test does.
            Id(x => x.Id, m => m.Generator(NHibernate.Mapping.ByCode.Generators.Native));
            Property(x => x.Text);
        }
    }

    public class PersisterTests
    {
        [Fact]
        public void Persister_OnSqlServer_ReadsAndWritesThroughTheProductsDriver()
        {
            var dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())).FullName;
            // The last assertion expects fwtest.db, named after the catalog, to appear in the
            // directory this variable names.
            System.Environment.SetEnvironmentVariable("SQLSERVER_DATA_DIR", dir);
            // The Application context level keeps one session across persister scopes, which is
            // why the session is cleared before the final read.
            var section = new NDALConfigurationSection { ContextProvider = { ContextLevel = NContextLevel.Application } };
            section.Database.DbType = NDbType.SqlServer;
            section.Database.ConnectionStrings.Add(new ConnectionStringElement { ConnectionString = "Data Source=.;Initial Catalog=FwTest;User ID=sa;Password=x", Default = true });
            var properties = section.Database.Hibernate.HibernateProperties;
            properties.Add(new HibernatePropertyElement { Name = "dialect", Value = typeof(Dorlevel.Framework.Persister.Hibernate.Dialect.NMsSql2008Dialect).AssemblyQualifiedName });
            properties.Add(new HibernatePropertyElement { Name = "connection.provider", Value = typeof(Dorlevel.Framework.Persister.Hibernate.Provider.DorlevelSqlProvider).AssemblyQualifiedName });
            properties.Add(new HibernatePropertyElement { Name = "connection.driver_class", Value = typeof(Dorlevel.Framework.Persister.Hibernate.Driver.NSql2008Driver).AssemblyQualifiedName });
            // This property names a different server and catalog; the fwtest.db check shows that
            // the section's default connection string is the one used.
            properties.Add(new HibernatePropertyElement { Name = "connection.connection_string", Value = "Data Source=Server;Initial Catalog=Catalog" });
            properties.Add(new HibernatePropertyElement { Name = "adonet.batch_size", Value = "30" });
            section.Database.Hibernate.MappingAssemblies.Add(new MappingAssemblyElement { Assembly = typeof(Note).Assembly.GetName().Name });
            NDALConfigurator.Configure(section);

            int id;
            using (var persister = new NPersister())
            {
                // No schema tool runs in this test, so the table is created by hand inside the
                // first scope.
                persister.Session.CreateSQLQuery("CREATE TABLE [dbo].[Note] ([Id] int IDENTITY(1,1) NOT NULL, [Text] nvarchar(100) NULL)").ExecuteUpdate();
                id = (int)persister.Session.Save(new Note { Text = "Şirket" });
                persister.Session.Save(new Note { Text = "second" });
                persister.Commit();
            }
            using (var persister = new NPersister())
            {
                // The loaded entity is changed with no Update call, and Commit writes it because
                // the session tracks loaded objects.
                BaseDAO.Get<Note>(id).Text = "changed";
                persister.Commit();
            }
            NPersister.CurrentSession.Clear();

            Assert.Equal("changed", BaseDAO.Get<Note>(id).Text);
            Assert.True(File.Exists(Path.Combine(dir, "fwtest.db")));
        }

        [Fact]
        public void Persister_CommitKeepsChanges_DisposeWithoutCommitRollsThemBack()
        {
            var db = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".db");
            var section = new NDALConfigurationSection();
            section.Database.ConnectionStrings.Add(new ConnectionStringElement { ConnectionString = "Data Source=" + db, Default = true });
            section.Database.Hibernate.HibernateProperties.Add(new HibernatePropertyElement { Name = "dialect", Value = typeof(NHibernate.Dialect.SQLiteDialect).AssemblyQualifiedName });
            section.Database.Hibernate.HibernateProperties.Add(new HibernatePropertyElement { Name = "connection.driver_class", Value = typeof(NHibernate.Driver.SQLite20Driver).AssemblyQualifiedName });
            section.Database.Hibernate.MappingAssemblies.Add(new MappingAssemblyElement { Assembly = typeof(Note).Assembly.GetName().Name });
            // The callback runs SchemaUpdate on the mapped configuration, creating the Note table
            // without printing the script.
            NDALConfigurator.Configure(section, null, cfg => new SchemaUpdate(cfg).Execute(false, true));

            int id;
            using (var persister = new NPersister())
            {
                id = (int)persister.Session.Save(new Note { Text = "first" });
                persister.Commit();
            }

            // This scope is disposed without Commit, so the change sent through BaseDAO.Update is
            // rolled back.
            using (new NPersister())
            {
                var note = BaseDAO.Get<Note>(id);
                note.Text = "not kept";
                BaseDAO.Update(note);
            }
            Assert.Equal("first", BaseDAO.Get<Note>(id).Text);

            using (var persister = new NPersister())
            {
                BaseDAO.Get<Note>(id).Text = "kept";
                persister.Commit();
            }
            // Clearing drops the cached Note, so the read sees the committed "kept".
            NPersister.CurrentSession.Clear();
            Assert.Equal("kept", BaseDAO.Get<Note>(id).Text);
        }
    }
}
