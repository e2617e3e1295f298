/*
 * Adds fluent helpers that mark tags with Vue template syntax. The text helpers put a mustache
 * expression into the tag body, and the rest set v- directives or bare attributes. Each helper
 * returns the tag it was given, so calls chain with the other HtmlTag methods. Keys and values are
 * written exactly as given.
 */
namespace UIBoilerplate.Semantic.Vue
{
    using UIBoilerplate.HtmlTags;

    /// <summary>
    /// Simple data bind oriented extension
    /// </summary>
    internal static class VueDataBindingHtmlTagExtensions
    {

        public static HtmlTag VText(this HtmlTag tag, string key)
        {
            // For example, VText("user.name") sets the text to {{ user.name }}, replacing any
            // existing text.
            return tag.Text("{{ " + key + " }}");
        }

        public static HtmlTag VTextOneTime(this HtmlTag tag, string key)
        {
            // The asterisk inside the braces marks a one-time binding.
            return tag.Text("{{* " + key + " }}");
        }

        public static HtmlTag VRawHtml(this HtmlTag tag, string raw_html)
        {
            // Triple braces ask Vue to insert the expression's result as raw HTML; the argument
            // goes between the braces as written.
            return tag.Text("{{{ " + raw_html + " }}}");
        }

        public static HtmlTag VIf(this HtmlTag tag, object value)
        {
            return tag.Attr("v-if", value);
        }

        public static HtmlTag VElse(this HtmlTag tag)
        {
            return tag.BooleanAttr("v-else");
        }

        public static HtmlTag VFor(this HtmlTag tag, object value)
        {
            return tag.Attr("v-for", value);
        }

        public static HtmlTag VShow(this HtmlTag tag, object value)
        {
            return tag.Attr("v-show", value);
        }

        public static HtmlTag VBind(this HtmlTag tag, string key, object value)
        {
            // VBind("href", "link") writes v-bind:href="link". VClass, VStyle and VValue are fixed
            // forms of the same prefix.
            return tag.Attr("v-bind:" + key, value);
        }

        public static HtmlTag VOn(this HtmlTag tag, string eventname, object value)
        {
            return tag.Attr("v-on:" + eventname, value);
        }

        public static HtmlTag VOnClick(this HtmlTag tag, object value)
        {
            return tag.Attr("v-on:click", value);
        }

        public static HtmlTag VOnSubmit(this HtmlTag tag, object value)
        {
            return tag.Attr("v-on:submit", value);
        }

        public static HtmlTag VOnKeyUp(this HtmlTag tag, string key, object value)
        {
            // The key becomes an event modifier: VOnKeyUp("esc", "close") writes
            // v-on:keyup.esc="close", and VOnEnter is the fixed enter case.
            return tag.Attr("v-on:keyup." + key, value);
        }

        public static HtmlTag VOnEnter(this HtmlTag tag, object value)
        {
            return tag.Attr("v-on:keyup.enter", value);
        }

        public static HtmlTag VClass(this HtmlTag tag, object value)
        {
            return tag.Attr("v-bind:class", value);
        }

        public static HtmlTag VStyle(this HtmlTag tag, object value)
        {
            return tag.Attr("v-bind:style", value);
        }

        public static HtmlTag VModel(this HtmlTag tag, object value)
        {
            return tag.Attr("v-model", value);
        }

        public static HtmlTag VValue(this HtmlTag tag, object value)
        {
            return tag.Attr("v-bind:value", value);
        }

        public static HtmlTag VLazy(this HtmlTag tag)
        {
            // lazy and number are written as bare attributes without the v- prefix, unlike the
            // directives above.
            return tag.BooleanAttr("lazy");
        }

        public static HtmlTag VNumber(this HtmlTag tag)
        {
            return tag.BooleanAttr("number");
        }
    }
}
