// Stand-in for the HtmlTags library's conventions (fork namespace UIBoilerplate.HtmlTags.Conventions):
// categories of builders and modifiers that turn a model property into a tag. Written from the calls in
// UIBoilerplate.Semantic; not the library's own code.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Linq.Expressions;
using System.Web.Mvc;
using UIBoilerplate.HtmlTags.Conventions.Elements;
using UIBoilerplate.HtmlTags.Conventions.Elements.Builders;
using UIBoilerplate.HtmlTags.Reflection;

namespace UIBoilerplate.HtmlTags.Conventions
{
    public static class TagConstants
    {
        public const string Default = "Default";
    }

    /// <summary>All categories ("Editor", "Display", "Label", and any a registry names) with their profiles.</summary>
    public class HtmlConventionLibrary
    {
        public HtmlConventionLibrary()
        {
            TagLibrary.Category("Editor").Profile(TagConstants.Default).DefaultBuilder = new DefaultEditorBuilder();
            TagLibrary.Category("Display").Profile(TagConstants.Default).DefaultBuilder = new DefaultDisplayBuilder();
            TagLibrary.Category("Label").Profile(TagConstants.Default).DefaultBuilder = new DefaultLabelBuilder();
        }

        public TagLibrary TagLibrary { get; } = new TagLibrary();
    }

    public class TagLibrary
    {
        readonly Dictionary<string, TagCategory> _categories = new Dictionary<string, TagCategory>();

        public TagCategory Category(string name)
        {
            if (!_categories.TryGetValue(name, out var category)) _categories[name] = category = new TagCategory();
            return category;
        }
    }

    public class TagCategory
    {
        readonly Dictionary<string, BuilderSet> _profiles = new Dictionary<string, BuilderSet>();

        public BuilderSet Profile(string name)
        {
            if (!_profiles.TryGetValue(name, out var set)) _profiles[name] = set = new BuilderSet();
            return set;
        }
    }

    /// <summary>
    /// The builders and modifiers of one category and profile. The last registered builder whose
    /// condition matches builds the tag (else the default one); then every matching modifier runs, in the
    /// order registered.
    /// </summary>
    public class BuilderSet
    {
        readonly List<KeyValuePair<Func<ElementRequest, bool>, IElementBuilder>> _builders = new List<KeyValuePair<Func<ElementRequest, bool>, IElementBuilder>>();
        readonly List<IElementModifier> _modifiers = new List<IElementModifier>();

        public IElementBuilder DefaultBuilder { get; set; }

        public void Add(Func<ElementRequest, bool> condition, IElementBuilder builder) =>
            _builders.Add(new KeyValuePair<Func<ElementRequest, bool>, IElementBuilder>(condition, builder));

        public void Add(IElementModifier modifier) => _modifiers.Add(modifier);

        public HtmlTag Build(ElementRequest request)
        {
            var builder = _builders.AsEnumerable().Reverse().Where(b => b.Key(request)).Select(b => b.Value).FirstOrDefault() ?? DefaultBuilder;
            request.ReplaceTag(builder != null ? builder.Build(request) : new NoTag());
            foreach (var modifier in _modifiers)
                if (modifier.Matches(request)) modifier.Modify(request);
            return request.CurrentTag;
        }
    }

    /// <summary>A registry of conventions; its Library is what the application registers.</summary>
    public class HtmlConventionRegistry
    {
        public HtmlConventionLibrary Library { get; } = new HtmlConventionLibrary();

        ElementCategoryExpression For(string category) => new ElementCategoryExpression(Library.TagLibrary.Category(category).Profile(TagConstants.Default));

        public ElementCategoryExpression Editors => For("Editor");
        public ElementCategoryExpression Displays => For("Display");
        public ElementCategoryExpression Labels => For("Label");
    }

    public class ElementCategoryExpression
    {
        readonly BuilderSet _set;

        public ElementCategoryExpression(BuilderSet set)
        {
            _set = set;
        }

        public ElementActionExpression Always => new ElementActionExpression(_set, r => true);

        public ElementActionExpression IfPropertyIs<T>() => new ElementActionExpression(_set, r => r.Accessor.PropertyType == typeof(T));

        public void Modifier<T>() where T : IElementModifier, new() => _set.Add(new T());

        /// <summary>A builder that decides for itself, through Matches, which properties it builds.</summary>
        public void BuilderPolicy<T>() where T : ElementTagBuilder, new()
        {
            var builder = new T();
            _set.Add(builder.Matches, builder);
        }
    }

    public class ElementActionExpression
    {
        readonly BuilderSet _set;
        readonly Func<ElementRequest, bool> _condition;

        public ElementActionExpression(BuilderSet set, Func<ElementRequest, bool> condition)
        {
            _set = set;
            _condition = condition;
        }

        public void BuildBy<T>() where T : IElementBuilder, new() => _set.Add(_condition, new T());

        public void ModifyWith(Action<ElementRequest> modification) => _set.Add(new LambdaModifier(_condition, modification));

        class LambdaModifier : IElementModifier
        {
            readonly Func<ElementRequest, bool> _condition;
            readonly Action<ElementRequest> _modification;

            public LambdaModifier(Func<ElementRequest, bool> condition, Action<ElementRequest> modification)
            {
                _condition = condition;
                _modification = modification;
            }

            public bool Matches(ElementRequest token) => _condition(token);

            public void Modify(ElementRequest request) => _modification(request);
        }
    }

    /// <summary>A label holding the property's display name ([DisplayName], [Display]) or its split name.</summary>
    public class DisplayNameLabelBuilder : IElementBuilder
    {
        public HtmlTag Build(ElementRequest request)
        {
            var property = request.Accessor.InnerProperty;
            var text = property.GetAttribute<DisplayNameAttribute>()?.DisplayName
                       ?? property.GetAttribute<DisplayAttribute>()?.GetName()
                       ?? DefaultLabelBuilder.BreakUpCamelCase(request.Accessor.Name);
            return new HtmlTag("label").Attr("for", request.ElementId).Text(text);
        }
    }

    /// <summary>Per-field settings a user can change: whether the field is required or hidden.</summary>
    public class CustomizationMetadata
    {
        public string Key { get; set; }
        public bool Required { get; set; }
        public bool Hidden { get; set; }
    }

    public interface ICustomizationMetadataStore
    {
        bool Exists(string key);
        CustomizationMetadata Get(string key);
        void Set(string key, CustomizationMetadata metadata);
    }

    /// <summary>Names the customization entry of a property.</summary>
    public interface ICustomizationKeyStrategy
    {
        string GetKey(Accessor accessor);
    }

    /// <summary>The model-state error text of a field, or null when it has none.</summary>
    public interface IModelStateCustomHandler
    {
        string GetModelStateValidationErrorTextForField<T>(HtmlHelper<T> helper, Expression<Func<T, object>> expression);
    }
}
