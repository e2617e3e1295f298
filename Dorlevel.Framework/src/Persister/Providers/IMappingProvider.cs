using System.Collections.Generic;
using Dorlevel.Framework.Persister.Cfg;

namespace Dorlevel.Framework.Persister.Providers
{
    /// <summary>Lets a program adjust the mapping assemblies and each hbm.xml text before NHibernate reads them.</summary>
    public interface IMappingProvider
    {
        void DoBeforeMappingAssembliesLoad(List<MappingAssembly> assemblies);
        string ProcessMappingFile(string mappingName, string mappingContent);
    }
}
