/*
 * Adds a date-picker setting that parses typed input as eight digits in day, month, year order,
 * with no separators.
 */
using Kendo.Mvc.UI.Fluent;

namespace ObreVio.B2E.UI.Extensions
{
	public static class DatePickerBuilderExtensions
    {
        public static DatePickerBuilder UseHrConfiguration(this DatePickerBuilder datePickerBuilder)
        {
            return datePickerBuilder.ParseFormats(new[] { "ddMMyyyy" });
        }
    }
}
