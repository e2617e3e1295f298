/*
 * Adds a valueless quill attribute only to tags that are input elements, and returns the same tag
 * so calls can chain.
 */
using UIBoilerplate.HtmlTags;

namespace UIBoilerplate.Semantic
{
    public static class RichTextBoxExtensions
    {
        public static HtmlTag FormatAsRichTextEditor(this HtmlTag tag)
        {
            if (tag.IsInputElement())
            {
                tag.BooleanAttr("quill");
            }
            return tag;
        }
    }
}
