/*
 * Builds div-based buttons: a single button with text, a "buttons" group wrapper, and an icon
 * button whose child i element carries the given icon class followed by "icon". For an icon
 * button, text defaults to null.
 */
using System.Web.Mvc;
using UIBoilerplate.HtmlTags;

namespace UIBoilerplate.Semantic
{
    public static class ButtonExtensions
    {
        public static HtmlTag Button(this HtmlHelper helper, string text)
        {
            return new HtmlTag("div").AddClasses("ui", "button").Text(text);
        }
        public static HtmlTag ButtonGroup(this HtmlHelper helper)
        {
            return new HtmlTag("div").AddClasses("ui", "buttons");
        }
        public static HtmlTag IconButton(this HtmlHelper helper, string iconClass, string text = null)
        {
            return new HtmlTag("div").AddClasses("ui", "icon", "button")
                .Append(new HtmlTag("i").AddClass(iconClass).AddClass("icon")).Text(text);
        }
    }
}
