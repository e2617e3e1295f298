/*
 * Replaces the editor for enum and nullable enum properties with either a group of radio buttons
 * or a selection dropdown. Modify picks the radio group when the inner property carries
 * RadioGroupAttribute, and the dropdown otherwise. Both paths list members with Enum.GetValues on
 * the enum type, unwrapping Nullable first. Each member is labelled with its DisplayNameAttribute
 * or its name split at camel case, and submits its integer value.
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
    public class SemanticEnumModifier : IElementModifier
    {
        public bool Matches(ElementRequest token)
        {
            return token.Accessor.PropertyType.IsEnum || token.Accessor.PropertyType.IsNullableEnum();
        }

        public void Modify(ElementRequest request)
        {
            var tag = request.Accessor.InnerProperty.HasAttribute<RadioGroupAttribute>() ? RadioGroup(request) : Dropdown(request);
            request.ReplaceTag(tag);
        }

        HtmlTag Dropdown(ElementRequest request)
        {
            var root = new HtmlTag("div").AddClass("enumDropdown");
            var ddDiv = new HtmlTag("div")
                .AddClasses(new[] { "ui", "fluid", "selection", "dropdown" })
                .Name(request.ElementId);
            var value = request.RawValue;
            // The hidden field named ElementId carries the selected integer. With no raw value it
            // gets no value, so nothing is preselected.
            ddDiv.Append(value == null
                ? new HiddenTag().Name(request.ElementId)
                : new HiddenTag().Name(request.ElementId).Value(request.Value<int>().ToString()));
            ddDiv.Append(new HiddenTag().Name("tags").Value("1"));
            ddDiv.Append(new HtmlTag("i").AddClasses(new[] { "dropdown", "icon" }));
            ddDiv.Append(new HtmlTag("i").AddClasses(new[] { "remove", "icon" }));
            ddDiv.Append(new HtmlTag("div").AddClasses(new[] { "default", "text" })); 


            var dropdown = new HtmlTag("div").AddClass("menu");

            // A nullable enum property is unwrapped to its enum type before its members are
            // listed.
            var enumType = request.Accessor.PropertyType.IsNullable()
                ? request.Accessor.PropertyType.GetInnerTypeFromNullable()
                : request.Accessor.PropertyType;

            var options = Enum.GetValues(enumType);
            if (value != null)
            {
                // data-text on the root shows the current member's label. A raw value whose text
                // names no member, such as an undefined number, sets no data-text.
                var member = enumType.GetMember(value.ToString()).FirstOrDefault();
                if (member != null && member.HasAttribute<DisplayNameAttribute>())
                {
                    root.Data("text", member.GetAttribute<DisplayNameAttribute>().DisplayName);
                }
                else if (member != null)
                {
                    root.Data("text", DefaultLabelBuilder.BreakUpCamelCase(value.ToString()));
                }
            }
            foreach (var option in options)
            {
                // data-value is the member unboxed to int, so this path expects an int-based enum;
                // any other underlying type fails the cast.
                var memberInfo = option.GetType().GetMember(option.ToString()).First();
                var enumMatch = memberInfo.GetAttribute<DisplayNameAttribute>();
                var text = enumMatch != null
                    ? enumMatch.DisplayName
                    : DefaultLabelBuilder.BreakUpCamelCase(option.ToString());

                var item = new HtmlTag("div").AddClass("item").Data("value", ((int)option).ToString());
                var icon = memberInfo.GetAttribute<IconAttribute>();
                var iconclass = icon != null ? icon.Name : null;
                if (iconclass != null)
                {
                    // An IconAttribute prepends an i tag carrying its name and either the flag or
                    // the icon class. The tag is rendered to an HTML string ahead of the label
                    // text.
                    text = new HtmlTag("i")
                        .AddClass(iconclass) 
                        .AddClass(icon.IsFlag ? "flag" : "icon")
                        .Append(new LiteralTag(" ")).ToHtmlString()  + text;
                }
                // The text is appended as HTML so that the icon markup built above renders as an
                // element.
                item.AppendHtml(text);
                dropdown.Append(item);
            }
            ddDiv.Append(dropdown);
            root.Append(ddDiv);
            return root;
        }

        HtmlTag RadioGroup(ElementRequest request)
        {
            var parent = new HtmlTag("div").AddClasses(new[] { "ui", "form" });
            var enumType = request.Accessor.PropertyType.IsNullable()
                ? request.Accessor.PropertyType.GetInnerTypeFromNullable()
                : request.Accessor.PropertyType;

            var options = Enum.GetValues(enumType);
            // Enums with fewer than three members lay out inline. For example, a two-member enum
            // gives "inline fields", while three or more members give "grouped fields".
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

                var item = new HtmlTag("div")
                    .AddClass("field")
                    .Append(new SemanticRadioTag(request.ElementId, text, ((int) option).ToString(), object.Equals(option, value)));
                div.Append(item);
            }
           
          
            parent.Append(div);
            return parent;


        }
    }
}
