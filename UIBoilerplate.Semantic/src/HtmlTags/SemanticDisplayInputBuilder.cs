/*
 * Builds a read-only textbox that shows a property's value for display. A null value becomes an
 * empty string. Enum and nullable enum values are replaced by the DisplayName of the matching enum
 * member when that member declares one.
 */
using System.ComponentModel;
using System.Linq;
using UIBoilerplate.Attributes;

namespace UIBoilerplate.Semantic.HtmlTags
{
    using UIBoilerplate.HtmlTags;
    using UIBoilerplate.HtmlTags.Conventions;
    using UIBoilerplate.HtmlTags.Conventions.Elements;
    using UIBoilerplate.HtmlTags.Reflection;

    public class SemanticDisplayInputBuilder : IElementBuilder
    {
        public bool Matches(ElementRequest subject)
        {
            return true;
        }

        public HtmlTag Build(ElementRequest request)
        {
            var value = request.StringValue() ?? string.Empty;
            
            //Handle enums and nullable enums by showing display name if found
            if (request.Accessor.PropertyType.IsEnum || request.Accessor.PropertyType.IsNullableEnum())
            {
                var rawvalue = request.RawValue;
                if (rawvalue != null)
                {
                    // The member is looked up by the value's name. A value with no single named
                    // member, such as an undefined number or a combined flags value like "A, B",
                    // finds none, and the plain string is kept.
                    var member = (request.Accessor.PropertyType.IsNullable() ? request.Accessor.PropertyType.GetInnerTypeFromNullable() : request.Accessor.PropertyType)
                        .GetMember(rawvalue.ToString())
                        .FirstOrDefault();
                    if (member != null && member.HasAttribute<DisplayNameAttribute>())
                    {
                        value = member.GetAttribute<DisplayNameAttribute>().DisplayName;    
                    }
                }
            }
            
            return new TextboxTag(request.ElementId, value).Attr("readonly", "");
        }
    }
}
