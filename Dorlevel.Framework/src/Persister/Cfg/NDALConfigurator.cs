/*
 * Turns an NDALConfigurationSection into an NHibernate session factory and hands it, with a
 * context provider, to NPersister.Initialize, which replaces any factory set up before. The steps
 * run in a fixed order: properties, then the connection string, then mappings, then the customize
 * callback, so the callback sees everything the section set and can override it. Every failure
 * other than a PersisterException comes out wrapped in a PersisterException that carries the
 * original message.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using Dorlevel.Framework.Persister.Database.Context;
using Dorlevel.Framework.Persister.Exceptions;
using Dorlevel.Framework.Persister.Providers;
using NHibernate.Mapping.ByCode;
using Configuration = NHibernate.Cfg.Configuration;
using Environment = NHibernate.Cfg.Environment;

namespace Dorlevel.Framework.Persister.Cfg
{
    /// <summary>
    /// Builds the NHibernate session factory that NPersister and BaseDAO use: the hibernate
    /// properties of the section, the default connection string of the section (it wins over a
    /// connection string property), and the mappings of the mapping assemblies (embedded
    /// *.hbm.xml files, passed through the mapping provider, and by-code class mappings).
    /// </summary>
    public static class NDALConfigurator
    {
        public static void Configure(NDALConfigurationSection section)
        {
            // With no mapping provider and no customize callback, mapping files are added exactly
            // as embedded.
            Configure(section, null, null);
        }

        public static void Configure(NDALConfigurationSection section, IMappingProvider mappingProvider, Action<Configuration> customize)
        {
            try
            {
                var cfg = new Configuration();
                // A null Hibernate element acts as one with no properties and no mapping
                // assemblies. section.Database, its ConnectionStrings and section.ContextProvider
                // get no such check, so a null there comes out as a PersisterException.
                var hibernate = section.Database.Hibernate ?? new HibernateElement();
                foreach (var p in hibernate.HibernateProperties) cfg.SetProperty(p.Name, p.Value);
                // Example: entries A, B (Default) and C give B. With no Default, the first entry A
                // is used. With an empty list no connection string is set, and any connection
                // string property from HibernateProperties stays.
                var cs = section.Database.ConnectionStrings.FirstOrDefault(c => c.Default) ?? section.Database.ConnectionStrings.FirstOrDefault();
                // Set after the hibernate properties, so a section connection string wins over a
                // connection string property.
                if (cs != null) cfg.SetProperty(Environment.ConnectionString, cs.ConnectionString);

                // ToList loads every assembly before anything else happens, so one failed load
                // stops configuration before any mapping is added.
                var assemblies = hibernate.MappingAssemblies
                    .Select(m => new MappingAssembly { Name = m.Assembly, Assembly = Assembly.Load(m.Assembly) })
                    .ToList();
                // The provider is called once, with the list the loop below walks, after all loads
                // have succeeded.
                if (mappingProvider != null) mappingProvider.DoBeforeMappingAssembliesLoad(assemblies);
                var mapper = new ModelMapper();
                foreach (var m in assemblies)
                {
                    // Only embedded resources whose names end in .hbm.xml in any letter case are
                    // read; for example, Orders.Map.User.HBM.XML matches.
                    foreach (var name in m.Assembly.GetManifestResourceNames().Where(n => n.EndsWith(".hbm.xml", StringComparison.OrdinalIgnoreCase)))
                    {
                        string xml;
                        using (var reader = new StreamReader(m.Assembly.GetManifestResourceStream(name)))
                            xml = reader.ReadToEnd();
                        // The provider gets the resource name and the full text, and whatever it
                        // returns is the XML that gets added.
                        if (mappingProvider != null) xml = mappingProvider.ProcessMappingFile(name, xml);
                        cfg.AddXmlString(xml);
                    }
                    // By-code mappings from every assembly are gathered into one ModelMapper;
                    // IsClassMapping decides which types qualify.
                    mapper.AddMappings(m.Assembly.GetTypes().Where(IsClassMapping));
                }
                // Compiled once, after all assemblies are read, so the by-code mappings of every
                // assembly go in together as a single mapping.
                cfg.AddMapping(mapper.CompileMappingForAllExplicitlyAddedEntities());
                if (customize != null) customize(cfg);

                // An empty CustomProvider always gives SingleContextProvider, whatever
                // ContextLevel says. Otherwise the type name is resolved with throwOnError true
                // and the type is created through its public parameterless constructor.
                INContextProvider provider = string.IsNullOrEmpty(section.ContextProvider.CustomProvider)
                    ? new SingleContextProvider()
                    : (INContextProvider)Activator.CreateInstance(Type.GetType(section.ContextProvider.CustomProvider, true));
                NPersister.Initialize(cfg.BuildSessionFactory(), provider);
            }
            catch (PersisterException)
            {
                // Rethrown unchanged so that a PersisterException is not wrapped a second time.
                throw;
            }
            catch (Exception ex)
            {
                throw new PersisterException("Data access could not be configured: " + ex.Message, ex);
            }
        }

        /// <summary>
        /// Accepts concrete types that are not open generic definitions and that implement
        /// IConformistHoldersProvider, such as subclasses of NHibernate's ClassMapping&lt;T&gt;,
        /// because ModelMapper has to instantiate them.
        /// </summary>
        private static bool IsClassMapping(Type t)
        {
            if (t.IsAbstract || t.IsGenericTypeDefinition) return false;
            return typeof(IConformistHoldersProvider).IsAssignableFrom(t);
        }
    }
}
