using System;
using System.Linq.Expressions;
using System.Web.Mvc;
using System.Web.Mvc.Html;
using UIBoilerplate.HtmlTags;

namespace UIBoilerplate.Semantic
{
    public static class FormMenuExtensions
    {
        public static HtmlTag FormMenu(this HtmlHelper helper, string text)
        {
            return new HtmlTag("h2").AddClasses("ui", "header").Text(text);
        }
        /// <summary>
        /// A non-null text overrides the display name taken from the model metadata for the
        /// expression.
        /// </summary>
        public static HtmlTag FormMenuFor<T>(this HtmlHelper<T> helper, Expression<Func<T, object>> expression, string text = null)
        {
            // An empty string still counts as supplied text, since only null triggers the metadata
            // lookup.
            var displayName = text ?? helper.DisplayNameFor(expression).ToString();
            return new HtmlTag("h2").AddClasses("ui", "header").Text(displayName);
        }
        public static HtmlTag FormMenuItem(this HtmlHelper helper, string text)
        {
            return new HtmlTag("h4").AddClasses("ui", "header").Text(text);
        }
        /// <summary>
        /// Same rule as FormMenuFor, producing a smaller h4 header instead of an h2.
        /// </summary>
        public static HtmlTag FormMenuItemFor<T>(this HtmlHelper<T> helper, Expression<Func<T, object>> expression, string text = null)
        {
            var displayName = text ?? helper.DisplayNameFor(expression).ToString();
            return new HtmlTag("h4").AddClasses("ui", "header").Text(displayName);
        }
    }
}
