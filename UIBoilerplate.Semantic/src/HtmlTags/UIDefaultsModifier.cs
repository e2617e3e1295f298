/*
 * Applies UIDefaultsAttribute settings to the input element a property renders as. A positive
 * MaxLength becomes maxlength. An InputMask becomes a data-inputmask alias, or, for Password,
 * type=password. Matches selects any accessor carrying the attribute, and Modify leaves tags that
 * are not input elements untouched.
 */
using UIBoilerplate.Attributes;
using UIBoilerplate.HtmlTags;
using UIBoilerplate.HtmlTags.Conventions;
using UIBoilerplate.HtmlTags.Conventions.Elements;
using UIBoilerplate.HtmlTags.Reflection;

namespace UIBoilerplate.Semantic.HtmlTags
{
    public class UIDefaultsModifier : IElementModifier
    {
        public bool Matches(ElementRequest token)
        {
            return ReflectionExtensions.HasAttribute<UIDefaultsAttribute>(token.Accessor);
        }

        public void Modify(ElementRequest request)
        {
            HtmlTag htmlTag = request.CurrentTag;
            if (!htmlTag.IsInputElement())
            {
                return;
            }

            // The attribute is used without a null check, so Modify relies on Matches having found
            // it.
            UIDefaultsAttribute attribute = ReflectionExtensions.GetAttribute<UIDefaultsAttribute>(request.Accessor);

            // A MaxLength of zero or less adds nothing.
            if (attribute.MaxLength > 0)
            {
                htmlTag.Attr("maxlength", attribute.MaxLength);
            }

            // maxlength is set before this check, so it still applies when an existing
            // data-inputmask ends the method early.
            if (attribute.Mask != InputMask.None)
            {
                // An existing data-inputmask is kept. The return also skips the whole switch, so
                // Password does not set type=password on such a tag.
                if (htmlTag.HasAttr("data-inputmask"))
                {
                    return;
                }

                // Mask values without a case here leave the tag unchanged.
                switch (attribute.Mask)
                {
                    case InputMask.Phone:
                        htmlTag.Attr("data-inputmask", "'alias': 'phone'");
                        break;
                    case InputMask.Integer:
                        htmlTag.Attr("data-inputmask", "'alias': 'integer'");
                        break;
                    case InputMask.Decimal:
                        // Decimal also sets a comma group separator with autoGroup turned on.
                        htmlTag.Attr("data-inputmask", "'alias': 'decimal','groupSeparator': ',', 'autoGroup': true");
                        break;
                    // Password changes the input type and adds no mask.
                    case InputMask.Password:
                        htmlTag.Attr("type", "password");
                        break;
                    case InputMask.Url:
                        htmlTag.Attr("data-inputmask", "'alias': 'url'");
                        break;
                    case InputMask.Email:
                        htmlTag.Attr("data-inputmask", "'alias': 'email'");
                        break;
                    case InputMask.Currency:
                        htmlTag.Attr("data-inputmask", "'alias': 'currency'");
                        break;
                    case InputMask.Percentage:
                        htmlTag.Attr("data-inputmask", "'alias': 'percentage'");
                        break;
                }
            }
        }
    }
}
