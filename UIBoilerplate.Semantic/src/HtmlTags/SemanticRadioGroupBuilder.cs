/*
 * Builds a radio button group for properties marked with RadioGroupAttribute: one SemanticRadioTag
 * per enum member, inside div.ui.form. The markup matches the radio path of SemanticEnumModifier.
 * This builder creates the tag rather than replacing one, and it checks the attribute on the
 * accessor itself rather than on its inner property.
 */
using System;
using System.ComponentModel;
using System.Linq;
using UIBoilerplate.Attributes;
using UIBoilerplate.HtmlTags;
using UIBoilerplate.HtmlTags.Conventions;
using UIBoilerplate.HtmlTags.Conventions.Elements;
using UIBoilerplate.HtmlTags.Conventions.Elements.Builders;
using UIBoilerplate.HtmlTags.Reflection;

namespace UIBoilerplate.Semantic.HtmlTags
{
    [Description("Builds an html checkbox for a boolean value")]
    public class SemanticRadioGroupBuilder : ElementTagBuilder
    {
        /// <summary>
        /// Matches any property with RadioGroupAttribute and reads the members from the property
        /// type, or from its underlying enum type when the property is nullable.
        /// </summary>
        public override bool Matches(ElementRequest subject)
        {
            return subject.Accessor.HasAttribute<RadioGroupAttribute>();
        }

        public override HtmlTag Build(ElementRequest request)
        {
            var parent = new HtmlTag("div").AddClasses(new[] { "ui", "form" });
            
            // Nullable.GetUnderlyingType returns null for a non-nullable type, so the ?? falls
            // back to the property type itself.
            var options = Enum.GetValues(Nullable.GetUnderlyingType(request.Accessor.PropertyType) ?? request.Accessor.PropertyType);
            // Two members give "inline fields"; three or more give "grouped fields".
            var div = new HtmlTag("div",
                tag =>
                    tag.AddClasses(new[] {options.Length < 3 ? "inline" : "grouped", "fields"}));
            var value = request.RawValue;
            foreach (var option in options)
            {
                var enumMatch = option.GetType().GetMember(option.ToString()).First().GetAttribute<DisplayNameAttribute>();
                var text = enumMatch != null
                    ? enumMatch.DisplayName
                    : DefaultLabelBuilder.BreakUpCamelCase(option.ToString());

                var item =new HtmlTag("div")
                    .AddClass("field")
                    .Append(new SemanticRadioTag(request.ElementId, text, ((int)option).ToString(), object.Equals(option, value)));
                div.Append(item);
            }

            parent.Append(div);
            return parent;
        }
    }
}
