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
        public virtual int Id { get; set; }
        public virtual string Text { get; set; }
    }

    public class NoteMap : ClassMapping<Note>
    {
        public NoteMap()
        {
            Id(x => x.Id, m => m.Generator(NHibernate.Mapping.ByCode.Generators.Native));
            Property(x => x.Text);
        }
    }

    public class PersisterTests
    {
        [Fact]
        public void Persister_CommitKeepsChanges_DisposeWithoutCommitRollsThemBack()
        {
            var db = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".db");
            var section = new NDALConfigurationSection();
            section.Database.ConnectionStrings.Add(new ConnectionStringElement { ConnectionString = "Data Source=" + db, Default = true });
            section.Database.Hibernate.HibernateProperties.Add(new HibernatePropertyElement { Name = "dialect", Value = typeof(NHibernate.Dialect.SQLiteDialect).AssemblyQualifiedName });
            section.Database.Hibernate.HibernateProperties.Add(new HibernatePropertyElement { Name = "connection.driver_class", Value = typeof(NHibernate.Driver.SQLite20Driver).AssemblyQualifiedName });
            section.Database.Hibernate.MappingAssemblies.Add(new MappingAssemblyElement { Assembly = typeof(Note).Assembly.GetName().Name });
            NDALConfigurator.Configure(section, null, cfg => new SchemaUpdate(cfg).Execute(false, true));

            int id;
            using (var persister = new NPersister())
            {
                id = (int)persister.Session.Save(new Note { Text = "first" });
                persister.Commit();
            }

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
            NPersister.CurrentSession.Clear();
            Assert.Equal("kept", BaseDAO.Get<Note>(id).Text);
        }
    }
}
