/*
 * Renders boolean properties as checkboxes. SemanticCheckboxBuilder matches bool and bool?
 * properties and builds a SemanticCheckboxTag. That tag nests a checkbox input with value true, a
 * hidden input of the same name with value false, and a label, all inside a div with the ui
 * checkbox classes.
 */
using System.ComponentModel;
using UIBoilerplate.HtmlTags;
using UIBoilerplate.HtmlTags.Conventions;
using UIBoilerplate.HtmlTags.Conventions.Elements;
using UIBoilerplate.HtmlTags.Conventions.Elements.Builders;
using UIBoilerplate.HtmlTags.Reflection;

namespace UIBoilerplate.Semantic.HtmlTags
{
    public class SemanticCheckboxTag : HtmlTag
    {
        public SemanticCheckboxTag(string name, string labelText, bool isChecked)
            : base("div")
        {
            AddClasses(new[] { "ui", isChecked ? "checked" : "", "checkbox" });
            Tag = new CheckboxTag(isChecked);
            Tag.Name(name);
            if (isChecked)
            {
                Tag.Attr("checked", "checked");
            }
            Tag.Value("true");
            Append(Tag);
            // Browsers leave unchecked checkboxes out of a form post, so this hidden field still
            // sends false under the same name.
            Append(new HiddenTag().Name(name).Value("false"));
            Append(new HtmlTag("label").Attr("for", name).Text("&nbsp;").UnEncoded());
        }

        public CheckboxTag Tag { get; private set; }
    }

    [Description("Builds an html checkbox for a boolean value")]
    public class SemanticCheckboxBuilder : ElementTagBuilder
    {
        public override bool Matches(ElementRequest subject)
        {
            return subject.Accessor.PropertyType.IsTypeOrNullableOf<bool>();
        }

        public override HtmlTag Build(ElementRequest request)
        {
            // Reads DisplayNameAttribute from the property's type; without one, the label is the
            // accessor name split at camel case.
            var displayNameAttribute = request.Accessor.PropertyType.GetAttribute<DisplayNameAttribute>();
            var labelText = displayNameAttribute != null
                ? displayNameAttribute.DisplayName
                : DefaultLabelBuilder.BreakUpCamelCase(request.Accessor.Name);

            // A null raw value counts as unchecked; otherwise the raw value is converted to bool.
            return new SemanticCheckboxTag(request.ElementId, labelText,
                request.RawValue != null && request.RawValue.As<bool>());
        }
    }
}
