/*
 * Chainable helpers that set data attributes on a tag: the tooltip text, an inverted flag with an
 * empty value, and a position made from the lowercased names of the given Align values joined by
 * spaces.
 */
using System;
using System.Linq;
using UIBoilerplate.HtmlTags;

namespace UIBoilerplate.Semantic
{
    public static class TooltipExtensions
    {
        public static HtmlTag Tooltip(this HtmlTag tag, string tooltip)
        {
            return tag.Data("tooltip", tooltip);
        }

        public static HtmlTag TooltipInverted(this HtmlTag tag)
        {
            return tag.Data("inverted", "");
        }

        public static HtmlTag TooltipPosition(this HtmlTag tag, params Align[] aligns)
        {
            // With no aligns given, the joined value is the empty string.
            var positionValue = string.Join(" ", aligns.Select(i => i.ToString().ToLower()));
            return tag.Data("position", positionValue);
        }
    }
}
