/*
 * Adjusts every display tag. Enum and nullable enum values get their member's DisplayName as text,
 * and the tag is hidden when the customisation store marks the property's key as hidden. The
 * hidden check runs for all properties, not only enums, and it never writes to the store.
 */
using System.ComponentModel;
using System.Linq;
using System.Reflection;

namespace UIBoilerplate.Semantic.HtmlTags
{
    using UIBoilerplate.HtmlTags;
    using UIBoilerplate.HtmlTags.Conventions;
    using UIBoilerplate.HtmlTags.Conventions.Elements;
    using UIBoilerplate.HtmlTags.Reflection;

    public class SemanticDisplayModifier : IElementModifier
    {
        public bool Matches(ElementRequest token)
        {
            return true;
        }

        public void Modify(ElementRequest request)
        {
            //Handle enums and nullable enums by showing display name if found
            if (request.Accessor.PropertyType.IsEnum || request.Accessor.PropertyType.IsNullableEnum())
            {
                var rawvalue = request.RawValue;
                if (rawvalue != null)
                {
                    // For a nullable enum, the member is looked up on the inner enum type. A value
                    // whose name matches no member, such as a combined flags value, keeps the text
                    // already on the tag.
                    var member = (request.Accessor.PropertyType.IsNullable() ? request.Accessor.PropertyType.GetInnerTypeFromNullable() : request.Accessor.PropertyType)
                        .GetMember(rawvalue.ToString())
                        .FirstOrDefault();
                    if (member != null && member.HasAttribute<DisplayNameAttribute>())
                    {
                        request.CurrentTag.Text(member.GetAttribute<DisplayNameAttribute>().DisplayName);
                    }
                }
            }
            
            var store = IOC.MetadataStore;
            var key = IOC.CustomizationKeyStrategy.GetKey(request.Accessor);
            if(store.Exists(key) && store.Get(key).Hidden) 
                request.CurrentTag.Hide();
        }
    }
}
