/*
 * Builds a div with the classes "ui active dimmer" that wraps a "ui loader" div holding the given
 * text.
 */
using System.Linq;
using System.Web.Mvc;
using UIBoilerplate.HtmlTags;

namespace UIBoilerplate.Semantic
{
    public static class LoaderExtensions
    {
        public static HtmlTag Loader(this HtmlHelper helper, string text)
        {
            return new HtmlTag("div")
                .AddClasses("ui", "active", "dimmer")
                .Append(new HtmlTag("div")
                    .AddClasses("ui", "loader")
                    .Text(text));
        }
    }
}
