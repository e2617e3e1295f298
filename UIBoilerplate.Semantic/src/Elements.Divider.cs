/*
 * Creates a div with the "ui divider" classes.
 */
using System.Web.Mvc;
using UIBoilerplate.HtmlTags;

namespace UIBoilerplate.Semantic
{
    public static class DividerExtensions
    {
        public static HtmlTag Divider(this HtmlHelper helper)
        {
            return new HtmlTag("div").AddClasses("ui", "divider");
        }
    }
}
