/*
 * Extension methods that start container tags from an HtmlHelper (a tag of any name, a plain div,
 * or a "fields" div), plus a Width modifier that adds width classes to an existing tag and returns
 * it for further chaining.
 */
using System.Web.Mvc;
using UIBoilerplate.HtmlTags;

namespace UIBoilerplate.Semantic
{
    public static class ContainerExtensions
    {
        public static HtmlTag Tag(this HtmlHelper helper, string tagName)
        {
            // A null tag name falls back to "div", so Tag(null) builds the same element as Div().
            return new HtmlTag(tagName ?? "div");
        }
        public static HtmlTag Div(this HtmlHelper helper)
        {
            return new HtmlTag("div");
        }
        public static HtmlTag Fields(this HtmlHelper helper)
        {
            return new HtmlTag("div").AddClasses("fields");
        }
        public static HtmlTag Width(this HtmlTag tag, Width width)
        {
            // Equal adds the two classes "equal" and "width" and returns at once, so it never gets
            // "wide".
            if (width == UIBoilerplate.Semantic.Width.Equal)
            {
                return tag.AddClass("equal width");
            }

            // The enum member's name, lowercased, becomes the class. A tag already marked "fields"
            // (as Fields() does) keeps only that class, while any other tag also gets "wide". So
            // Fields() must come before Width in the chain.
            tag.AddClass(width.ToString().ToLower());
            if (!tag.HasClass("fields"))
            {
                tag.AddClass("wide");
            }

            return tag;
        }
    }
}
