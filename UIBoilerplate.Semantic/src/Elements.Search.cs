/*
 * Builds a loading search box: an outer search div holding an icon input, an input with class
 * "prompt" whose placeholder is the search argument, and a trailing search icon.
 */
using System.Web.Mvc;
using UIBoilerplate.HtmlTags;

namespace UIBoilerplate.Semantic
{
    public static class SearchExtensions
    {
        public static HtmlTag Search(this HtmlHelper helper, string search, string title = null)
        {
            return new HtmlTag("div").AddClasses("ui", "loading", "search")
                .Append(new HtmlTag("div").AddClasses("ui", "icon", "input")
                    .Append(new HtmlTag("input").AddClass("prompt").AddPlaceholder(search))
                    .Append(new HtmlTag("i").AddClasses("search", "icon")));
        }
    }
}
