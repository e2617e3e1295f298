/*
 * Turns a date or calendar-typed input into a calendar widget. Matches selects DateTime accessors
 * and properties whose UIDefaultsAttribute asks for a calendar. Modify then replaces the current
 * tag with a nested wrapper: div.date-wrapper holds div.ui.calendar, which holds an icon input div
 * containing a calendar icon followed by the original input.
 */
using System.Linq;
using UIBoilerplate.Attributes;
using UIBoilerplate.HtmlTags;
using UIBoilerplate.HtmlTags.Conventions;
using UIBoilerplate.HtmlTags.Conventions.Elements;
using UIBoilerplate.HtmlTags.Reflection;

namespace UIBoilerplate.Semantic.HtmlTags
{
    public class SemanticCalendarModifier : IElementModifier
    {
        public bool Matches(ElementRequest token)
        {
            // A DateTime accessor matches even without a UIDefaultsAttribute, and then gets no
            // data-type.
            if (token.Accessor.IsDatetime())
            {
                return true;
            }

            var defaults = token.Accessor.GetAttribute<UIDefaultsAttribute>();
            return defaults != null && defaults.CalendarType != CalendarType.None;
        }

        public void Modify(ElementRequest request)
        {
            var outer = new HtmlTag("div")
                .AddClass("date-wrapper");

            var defaults = request.Accessor.GetAttribute<UIDefaultsAttribute>();
            if (defaults != null)
            {
                string type = null;
                // The CalendarType becomes data-type on the outer div. Values without a case
                // below, None included, leave type null.
                switch (defaults.CalendarType)
                {
                    case CalendarType.DateTime:
                        type = "datetime";
                        break;
                    case CalendarType.Time:
                        type = "time";
                        break;
                    case CalendarType.Month:
                        type = "month";
                        break;
                    case CalendarType.Year:
                        type = "year";
                        break;
                }

                outer.Data("type", type);
            }

            var root = new HtmlTag("div")
                .AddClasses(new[] { "ui", "calendar" });

            // The current tag is named with ElementId before wrapping. The value WrapWith returns
            // is what gets the calendar icon inserted first, so the icon comes before the input,
            // and it is then appended inside root.
            var fields = request.CurrentTag
                .Name(request.ElementId)
                .WrapWith(new HtmlTag("div")
                    .AddClasses(new[] { "ui", "tiny", "input", "right", "icon" }));

            fields.InsertFirst(new HtmlTag("i").AddClasses(new[] { "calendar", "icon" }));

            outer.Append(root.Append(fields));
            request.ReplaceTag(outer);
        }
    }
}
