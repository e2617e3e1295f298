/*
 * Rewrites persister mapping content by substituting the {FIRM} placeholder with the configured
 * ProductConf.WorkArea before the mapping is used. The hook that runs before mapping assemblies
 * load does nothing.
 */
using Dorlevel.Framework.Persister.Cfg;
using Dorlevel.Framework.Persister.Providers;
using Dorlevel.HR.Lib;
using System.Collections.Generic;

namespace HR.Rest.WebApi.Providers
{
    public class HRMappingProvider : IMappingProvider
    {
        public string ProcessMappingFile(string mappingName, string mappingContent)
        {
            if (mappingContent.IndexOf("{FIRM}") > 0)
            {
                mappingContent = mappingContent.Replace("{FIRM}", ProductConf.WorkArea);
            }
            return mappingContent;
        }

        public void DoBeforeMappingAssembliesLoad(List<MappingAssembly> assemblies)
        {
        }
    }
}
