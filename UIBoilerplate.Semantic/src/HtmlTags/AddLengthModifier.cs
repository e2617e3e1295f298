/*
 * Writes a maxlength attribute on input tags for string properties annotated with StringLength,
 * taking the value from the annotation's MaximumLength.
 */
namespace UIBoilerplate.Semantic.HtmlTags
{
    using System.ComponentModel.DataAnnotations;
    using UIBoilerplate.HtmlTags;
    using UIBoilerplate.HtmlTags.Conventions;
    using UIBoilerplate.HtmlTags.Conventions.Elements;
    using UIBoilerplate.HtmlTags.Reflection;

    using UIBoilerplate.Attributes;

    public class AddLengthModifier : IElementModifier
    {
        public bool Matches(ElementRequest token)
        {
            return token.Accessor.PropertyType == typeof(string) && token.Accessor.HasAttribute<StringLengthAttribute>();
        }

        public void Modify(ElementRequest request)
        {
            var tag = request.CurrentTag;

            // Non-input tags are left unchanged even though Matches accepted the property.
            if(!tag.IsInputElement())
                return;

            var attribute = request.Accessor.GetAttribute<StringLengthAttribute>();
            // For example, [StringLength(50)] gives maxlength="50". MinimumLength is not carried
            // to the tag.
            tag.Attr("maxlength", attribute.MaximumLength);
        }
    }
}
