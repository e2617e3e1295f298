/*
 * Builds flag icons as an i element with the country code class followed by "flag". TurkeyFlag and
 * USFlag are fixed-code shortcuts that produce the same markup as Flag("tr") and Flag("us").
 */
using System.Web.Mvc;
using UIBoilerplate.HtmlTags;

namespace UIBoilerplate.Semantic
{
    public static class FlagExtensions
    {
        public static HtmlTag Flag(this HtmlHelper helper, string code = null)
        {
            return new HtmlTag("i").AddClass(code).AddClass("flag");
        }
        public static HtmlTag TurkeyFlag(this HtmlHelper helper)
        {
            return new HtmlTag("i").AddClass("tr").AddClass("flag");
        }
        public static HtmlTag USFlag(this HtmlHelper helper)
        {
            return new HtmlTag("i").AddClass("us").AddClass("flag");
        }
    }
}
