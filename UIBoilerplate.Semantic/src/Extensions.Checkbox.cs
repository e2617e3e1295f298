/*
 * Adds the "slider" or "toggle" class to an existing tag and returns it for chaining.
 */
using UIBoilerplate.HtmlTags;

namespace UIBoilerplate.Semantic
{
    public static class CheckboxExtensions
    {
        public static HtmlTag Slider(this HtmlTag tag)
        {
            return tag.AddClass("slider");
        }
        public static HtmlTag Toggle(this HtmlTag tag)
        {
            return tag.AddClass("toggle");
        }
    }
}
