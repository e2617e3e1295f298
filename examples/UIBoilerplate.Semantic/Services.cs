using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Web.Mvc;
using UIBoilerplate.HtmlTags.Conventions;
using UIBoilerplate.HtmlTags.Conventions.Elements;
using UIBoilerplate.HtmlTags.Reflection;
using UIBoilerplate.HtmlTags.Security;
using UIBoilerplate.Semantic;

namespace UIBoilerplate.Example
{
    /// <summary>
    /// What a host application hands to the conventions through the MVC DependencyResolver: the convention
    /// library, the render mode, the customization store and key, the user's field rights and the
    /// model-state messages.
    /// </summary>
    public class UIBoilerplateServices : IDependencyResolver, IRenderModeService, ICustomizationMetadataStore,
        ICustomizationKeyStrategy, IFieldAccessService, IModelStateCustomHandler
    {
        readonly HtmlConventionLibrary _library = new SemanticUIHtmlConventions().Library;
        readonly Dictionary<string, CustomizationMetadata> _store = new Dictionary<string, CustomizationMetadata>();

        public RenderMode Mode { get; set; }

        /// <summary>Whether the user may change field settings (required, hidden).</summary>
        public bool CanCustomize { get; set; }

        public static UIBoilerplateServices Register()
        {
            var services = new UIBoilerplateServices();
            DependencyResolver.SetResolver(services);
            return services;
        }

        public object GetService(Type serviceType)
        {
            if (serviceType == typeof(HtmlConventionLibrary)) return _library;
            return serviceType.IsInstanceOfType(this) ? this : null;
        }

        public IEnumerable<object> GetServices(Type serviceType) => new[] { GetService(serviceType) }.Where(s => s != null);

        public RenderMode GetRenderMode<T>(T model) => Mode;

        public bool Exists(string key) => _store.ContainsKey(key);

        public CustomizationMetadata Get(string key) => _store[key];

        public void Set(string key, CustomizationMetadata metadata) => _store[key] = metadata;

        /// <summary>The model's full type name and the property name, the key TableExtensions builds too.</summary>
        public string GetKey(Accessor accessor) => accessor.OwnerType.FullName + "." + accessor.Name;

        public AccessRight RightsFor(ElementRequest request) => new AccessRight { Read = true, Write = CanCustomize };

        public string GetModelStateValidationErrorTextForField<T>(HtmlHelper<T> helper, Expression<Func<T, object>> expression)
        {
            var name = helper.ViewData.TemplateInfo.GetFullHtmlFieldName(expression.GetExpressionText());
            return helper.ViewData.ModelState.TryGetValue(name, out var state)
                ? state.Errors.Select(e => e.ErrorMessage).FirstOrDefault()
                : null;
        }
    }
}
