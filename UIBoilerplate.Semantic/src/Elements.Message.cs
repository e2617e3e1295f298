/*
 * Builds a "ui message" div with an optional header div and the message in a p element.
 */
using System.Web.Mvc;
using UIBoilerplate.HtmlTags;

namespace UIBoilerplate.Semantic
{
    public static class MessageExtensions
    {
        public static HtmlTag Message(this HtmlHelper helper, string message, string title = null)
        {
            // The header is added only for a non-empty title. The paragraph is always appended
            // after it.
            return new HtmlTag("div").AddClasses("ui", "message")
                .AppendIf(new HtmlTag("div").AddClass("header").Text(title), !string.IsNullOrEmpty(title))
                .Append(new HtmlTag("p").Text(message));
        }
    }
}
