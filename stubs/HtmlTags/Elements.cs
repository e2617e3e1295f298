// Stand-in for the HtmlTags library's element requests and generators (fork namespace
// UIBoilerplate.HtmlTags.Conventions.Elements). Written from the calls in UIBoilerplate.Semantic.
using System;
using System.Linq.Expressions;
using System.Text.RegularExpressions;
using UIBoilerplate.HtmlTags.Reflection;

namespace UIBoilerplate.HtmlTags.Conventions.Elements
{
    /// <summary>One property of one model on its way to a tag.</summary>
    public class ElementRequest
    {
        public ElementRequest(Accessor accessor, object model)
        {
            Accessor = accessor;
            Model = model;
            RawValue = accessor.GetValue(model);
        }

        public Accessor Accessor { get; }
        public object Model { get; }
        public object RawValue { get; }

        /// <summary>The field's name as MVC model binding reads it, e.g. "Address.City".</summary>
        public string ElementId => Accessor.FieldName;

        public HtmlTag CurrentTag { get; private set; }

        public void ReplaceTag(HtmlTag tag) => CurrentTag = tag;

        public string StringValue() => RawValue?.ToString();

        /// <summary>The value as T: an enum reads as its number, a null as default(T).</summary>
        public T Value<T>()
        {
            if (RawValue == null) return default(T);
            if (RawValue is T value) return value;
            var target = Nullable.GetUnderlyingType(typeof(T)) ?? typeof(T);
            return (T)Convert.ChangeType(RawValue, target);
        }
    }

    public interface IElementModifier
    {
        bool Matches(ElementRequest token);
        void Modify(ElementRequest request);
    }

    public interface IElementBuilder
    {
        HtmlTag Build(ElementRequest request);
    }

    /// <summary>A builder that also says which requests it builds.</summary>
    public abstract class ElementTagBuilder : IElementBuilder
    {
        public abstract bool Matches(ElementRequest subject);
        public abstract HtmlTag Build(ElementRequest request);
    }

    public interface IElementGenerator<T> where T : class
    {
        HtmlTag TagFor(Expression<Func<T, object>> expression, string category, string profile = TagConstants.Default);
    }

    /// <summary>Builds tags for the properties of one model through a convention library.</summary>
    public class ElementGenerator<T> : IElementGenerator<T> where T : class
    {
        readonly HtmlConventionLibrary _library;
        readonly T _model;

        ElementGenerator(HtmlConventionLibrary library, T model)
        {
            _library = library;
            _model = model;
        }

        /// <summary>The service lookup is accepted for the conventions' sake; these conventions take theirs from IOC.</summary>
        public static IElementGenerator<T> For(HtmlConventionLibrary library, Func<Type, object> services, T model) =>
            new ElementGenerator<T>(library, model);

        public HtmlTag TagFor(Expression<Func<T, object>> expression, string category, string profile = TagConstants.Default) =>
            _library.TagLibrary.Category(category).Profile(profile).Build(new ElementRequest(expression.ToAccessor(), _model));
    }
}

namespace UIBoilerplate.HtmlTags.Conventions.Elements.Builders
{
    /// <summary>The default label: the property name split at its capitals.</summary>
    public class DefaultLabelBuilder : IElementBuilder
    {
        public HtmlTag Build(ElementRequest request) =>
            new HtmlTag("label").Attr("for", request.ElementId).Text(BreakUpCamelCase(request.Accessor.Name));

        /// <summary>"FirstName" gives "First Name", "HTMLPage" gives "HTML Page", "Last_Name" gives "Last Name".</summary>
        public static string BreakUpCamelCase(string text) =>
            Regex.Replace(text.Replace('_', ' '), "(?<=[a-z0-9])(?=[A-Z])|(?<=[A-Z])(?=[A-Z][a-z])", " ");
    }

    /// <summary>The default editor: a textbox named after the field, holding its value.</summary>
    public class DefaultEditorBuilder : IElementBuilder
    {
        public HtmlTag Build(ElementRequest request) => new TextboxTag(request.ElementId, request.StringValue() ?? "").Id(request.ElementId);
    }

    /// <summary>The default display: the value as text in a span.</summary>
    public class DefaultDisplayBuilder : IElementBuilder
    {
        public HtmlTag Build(ElementRequest request) => new HtmlTag("span").Id(request.ElementId).Text(request.StringValue());
    }
}
