/*
 * Static accessors that resolve the form and convention services from MVC's current
 * DependencyResolver.
 */
using System.Web.Mvc;
using UIBoilerplate.HtmlTags.Conventions;
using UIBoilerplate.HtmlTags.Security;

namespace UIBoilerplate.Semantic
{
    public class IOC
    {
        public static IFieldAccessService AccessService
        {
            // Each property read resolves again through DependencyResolver.Current, with nothing
            // cached, so it always reflects the resolver in place at the time of the call. An
            // unregistered service comes back as null under the resolver contract, and callers
            // must allow for that.
            get { return DependencyResolver.Current.GetService<IFieldAccessService>(); }
        }
        public static ICustomizationMetadataStore MetadataStore
        {
            get { return DependencyResolver.Current.GetService<ICustomizationMetadataStore>(); }
        }
        public static IRenderModeService RenderModeService
        {
            get { return DependencyResolver.Current.GetService<IRenderModeService>(); }
        }
        public static IModelStateCustomHandler ModelStateCustomHandler
        {
            get { return DependencyResolver.Current.GetService<IModelStateCustomHandler>(); }
        }
        public static ICustomizationKeyStrategy CustomizationKeyStrategy
        {
            get { return DependencyResolver.Current.GetService<ICustomizationKeyStrategy>(); }
        }
        public static HtmlConventionLibrary ConventionLibrary
        {
            get { return DependencyResolver.Current.GetService<HtmlConventionLibrary>(); }
        }
    }
}
