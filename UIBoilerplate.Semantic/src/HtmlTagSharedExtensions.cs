/*
 * Fluent modifiers for any HtmlTag. Most add one class and return the same tag. Enum-based ones
 * add the lowercased member name. A few reshape the markup instead: they append children (the
 * dimmer, the loading icon), prepend children (an icon), or hand back a different tag (an anchor).
 */
using System.Linq;
using UIBoilerplate.HtmlTags;

namespace UIBoilerplate.Semantic
{
    public static class HtmlTagSharedExtensions
    {
        public static HtmlTag Primary(this HtmlTag tag)
        {
            return tag.AddClass("primary");
        }
        public static HtmlTag Secondary(this HtmlTag tag)
        {
            return tag.AddClass("secondary");
        }
        public static HtmlTag Basic(this HtmlTag tag)
        {
            return tag.AddClass("basic");
        }
        public static HtmlTag Positive(this HtmlTag tag)
        {
            return tag.AddClass("positive");
        }
        public static HtmlTag Negative(this HtmlTag tag)
        {
            return tag.AddClass("negative");
        }
        public static HtmlTag Hidden(this HtmlTag tag)
        {
            return tag.AddClass("hidden");
        }
        public static HtmlTag Info(this HtmlTag tag)
        {
            return tag.AddClass("info");
        }
        public static HtmlTag Warning(this HtmlTag tag)
        {
            return tag.AddClass("warning");
        }
        public static HtmlTag Success(this HtmlTag tag)
        {
            return tag.AddClass("success");
        }
        public static HtmlTag Horizontal(this HtmlTag tag)
        {
            return tag.AddClass("horizontal");
        }
        public static HtmlTag Vertical(this HtmlTag tag)
        {
            return tag.AddClass("vertical");
        }
        public static HtmlTag Circular(this HtmlTag tag)
        {
            return tag.AddClass("circular");
        }
        public static HtmlTag Required(this HtmlTag tag)
        {
            return tag.AddClass("required");
        }
        public static HtmlTag Inline(this HtmlTag tag)
        {
            return tag.AddClass("inline");
        }
        public static HtmlTag Align(this HtmlTag tag, params Align[] aligns)
        {
            // Each value becomes its lowercased name. An empty call adds no classes.
            return tag.AddClasses(aligns.Select(i => i.ToString().ToLower()));
        }
        /// <summary>
        /// Do not use this as part of the fluent markup chain of a tag you will call other 
        /// semantic extensions on! They may operate on the loader or may not produce the desired
        /// result, because this will append a child tag to your tag!
        /// </summary>
        public static HtmlTag MakeLoaderDimmer(this HtmlTag tag, string text = "")
        {
            // A tag that is not a block element comes back unchanged, with no dimmer added.
            if (!tag.IsBlockElement()) return tag;
            return tag.Append(
                new DivTag()
                .AddClasses("ui", "active", "dimmer")
                .Append(new DivTag()
                        .AddClasses("ui", "text", "loader")
                        .Text(text)));
        }
        public static HtmlTag Color(this HtmlTag tag, Color color)
        {
            // The enum member's name, lowercased, is the class, so the Color member names must
            // match the stylesheet's class names.
            return tag.AddClass(color.ToString().ToLower());
        }
        public static HtmlTag Inverted(this HtmlTag tag)
        {
            return tag.AddClass("inverted");
        }
        public static HtmlTag Size(this HtmlTag tag, Size size)
        {
            // This uses the same lowercased-name rule as Color.
            return tag.AddClass(size.ToString().ToLower());
        }
        public static HtmlTag Fluid(this HtmlTag tag)
        {
            return tag.AddClass("fluid");
        }
        public static HtmlTag Focus(this HtmlTag tag)
        {
            return tag.AddClass("focus");
        }
        public static HtmlTag Loading(this HtmlTag tag)
        {
            // This only applies to tags already marked "icon", such as a search input. Other tags
            // are returned untouched. The appended child is a search icon, whatever the tag's own
            // icon is.
            if (!tag.HasClass("icon")) return tag;
            return tag.AddClass("loading").Append(new HtmlTag("i").AddClass("search icon"));
        }
        public static HtmlTag Disabled(this HtmlTag tag)
        {
            return tag.AddClass("disabled");
        }
        public static HtmlTag Active(this HtmlTag tag)
        {
            return tag.AddClass("active");
        }
        public static HtmlTag Error(this HtmlTag tag)
        {
            return tag.AddClass("error");
        }
        public static HtmlTag PrependAnchor(this HtmlTag tag)
        {
            // The href is "#" followed by the tag's id, so the tag should have an id before this
            // call.
            var anchor = new HtmlTag("a").Attr("href", "#" + tag.Id());
            anchor.Next = tag;
            // The caller gets the anchor rather than the original tag, which is linked through
            // Next. Any modifiers chained after this call style the anchor.
            return anchor;
        }
        public static HtmlTag Icon(this HtmlTag tag, string glyphName)
        {
            // Both children go to the front of the tag. The spacer is inserted first and the icon
            // second, so the result reads icon, space, then the existing content.
            var icon = new HtmlTag("i").AddClass(glyphName).AddClass("icon");
            var spacer = new LiteralTag(" ");
            tag.InsertFirst(spacer);
            tag.InsertFirst(icon);
            return tag;
        }
    }
}
