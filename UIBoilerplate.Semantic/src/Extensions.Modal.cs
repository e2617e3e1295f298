/*
 * Adds modal data to an existing tag. ModalToAction sets a boolean "modal" attribute and the
 * target URL as data. ModalHeader and OnHide attach the header text and the hide callback name.
 */
using System.Web.Mvc;
using UIBoilerplate.HtmlTags;

namespace UIBoilerplate.Semantic
{
    public static class ModalExtensions
    {
        public static HtmlTag ModalToAction(this HtmlTag tag, string actionUrl)
        {
            return tag.BooleanAttr("modal").Data("url", actionUrl);
        }
        public static HtmlTag ModalHeader(this HtmlTag tag, string header)
        {
            return tag.Data("header", header);
        }
        public static HtmlTag OnHide(this HtmlTag tag, string onCloseCallback)
        {
            return tag.Data("onhide", onCloseCallback);
        }
    }
}
