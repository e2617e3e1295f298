/*
 * Two thin wrappers over ASP.NET Core string localization. Each one creates a single
 * IStringLocalizer in its constructor for a fixed resource base name, using the assembly of the
 * matching marker resource type as the location, and then answers key lookups through it.
 */
using System.Reflection;
using ObreVio.Resources;
using Microsoft.Extensions.Localization;

namespace ObreVio.B2E.UI.CustomLocalizationServices
{
    public class ControllerLocalizerService : IControllerLocalizerService
    {
        readonly IStringLocalizer _localizer;
        public ControllerLocalizerService(IStringLocalizerFactory factory)
        {
            var type = typeof(ControllerResource);
            var assemblyName = new AssemblyName(type.GetTypeInfo().Assembly.FullName);
            // The base name is a literal string, so it must match the resource's name in that
            // assembly for lookups to find anything.
            _localizer = factory.Create("ControllerResource", assemblyName.Name);
        }

        public LocalizedString Get(string key)
        {
            return _localizer[key];
        }

        /// <summary>
        /// The indexer gives controllers the same lookup as Get, so localizer["Key"] also works.
        /// </summary>
        public LocalizedString this[string key] => Get(key);
    }

    public class ViewLocalizerService
    {
        readonly IStringLocalizer _localizer;
        public ViewLocalizerService(IStringLocalizerFactory factory)
        {
            var type = typeof(ViewResource);
            var assemblyName = new AssemblyName(type.GetTypeInfo().Assembly.FullName);
            _localizer = factory.Create("ViewResource", assemblyName.Name);
        }

        public LocalizedString Get(string key)
        {
            return _localizer[key];
        }
    }
}
