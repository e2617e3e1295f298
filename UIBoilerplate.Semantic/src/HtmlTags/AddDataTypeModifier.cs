/*
 * Adds client-side behaviour to editor inputs based on the DataType annotation on the bound
 * property. Phone, currency, email and URL types get a data-inputmask alias, Password switches the
 * input type, and MultilineText turns the input into a textarea. Matches selects properties that
 * carry the annotation, and Modify reads it again to change the current tag in place.
 */
namespace UIBoilerplate.Semantic.HtmlTags
{
    using System.ComponentModel.DataAnnotations;
    using UIBoilerplate.HtmlTags;
    using UIBoilerplate.HtmlTags.Conventions;
    using UIBoilerplate.HtmlTags.Conventions.Elements;
    using UIBoilerplate.HtmlTags.Reflection;

    using UIBoilerplate.Attributes;

    public class AddDataTypeModifier : IElementModifier
    {
        public bool Matches(ElementRequest token)
        {
            return token.Accessor.HasAttribute<DataTypeAttribute>();
        }

        public void Modify(ElementRequest request)
        {
            var tag = request.CurrentTag;

            // Only inputs are changed, and an existing mask is kept, so a mask set by an earlier
            // modifier wins.
            if(!tag.IsInputElement() || tag.HasAttr("data-inputmask"))
                return;

            // Matches only tested that the attribute is present, so Modify reads it here and
            // assumes that test passed.
            var attribute = request.Accessor.GetAttribute<DataTypeAttribute>();

            switch (attribute.DataType)
            {
                case DataType.PhoneNumber:
                    tag.Attr("data-inputmask", "'alias': 'phone'");
                    break;
                case DataType.Currency:
                    tag.Attr("data-inputmask", "'alias': 'currency'");
                    break;
                case DataType.MultilineText:
                    // The tag name changes and the value moves into the body; other attributes are kept.
                    tag.TagName("textarea");
                    tag.Text(tag.Attr("value"));
                    tag.RemoveAttr("value");
                    break;
                case DataType.EmailAddress:
                    tag.Attr("data-inputmask", "'alias': 'email'");
                    break;
                // Only the type attribute is overwritten, so the input keeps its other attributes,
                // including any value.
                case DataType.Password:
                    tag.Attr("type", "password");
                    break;
                case DataType.Url:
                    tag.Attr("data-inputmask", "'alias': 'url'");
                    break;
                // Text, Html and every DataType not listed, such as Date, leave the tag as it was
                // built.
                case DataType.Text:
                case DataType.Html:
                default:
                    return;
            }
        }
    }
}
