/*
 * Gives numeric editor inputs a data-inputmask. Properties for which IsInteger holds get the
 * integer alias, and other numeric properties get the decimal alias with a comma group separator
 * and automatic grouping.
 */
namespace UIBoilerplate.Semantic.HtmlTags
{
    using UIBoilerplate.HtmlTags;
    using UIBoilerplate.HtmlTags.Conventions;
    using UIBoilerplate.HtmlTags.Conventions.Elements;
    using UIBoilerplate.HtmlTags.Reflection;

    public class AddNumericModifier : IElementModifier
    {
        public bool Matches(ElementRequest token)
        {
            return token.Accessor.IsNumeric();
        }

        public void Modify(ElementRequest request)
        {
            var isinteger = request.Accessor.IsInteger();
            var tag = request.CurrentTag;

            // Any mask already on the tag wins, so this modifier never overwrites one.
            if(!tag.IsInputElement() || tag.HasAttr("data-inputmask"))
                return;

            tag.Attr("data-inputmask", isinteger ? "'alias': 'integer'" : "'alias': 'decimal','groupSeparator': ',', 'autoGroup': true");
        }
    }
}
