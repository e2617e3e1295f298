/*
 * Turns a month number or a Month value into a translated name. Each of the twelve Month members
 * maps to an English key, which is passed to LLanguageResource.Translate. The string overload
 * converts the text to an int, casts it, and then calls the enum overload.
 */
using ObreVio.Resources;

namespace ObreVio.Objects.Enums
{
    public static class MonthHelper
    {
        public static string ToMonthName(string month)
        {
            // Convert.ToInt32 throws FormatException on non-numeric text and returns 0 for null. A
            // number that matches no Month member falls through to the empty-string default below.
            return ToMonthName((Month) System.Convert.ToInt32(month));
        }

        public static string ToMonthName(Month month)
        {
            switch (month)
            {
                case Month.January:
                    return LLanguageResource.Translate("January");
                case Month.February:
                    return LLanguageResource.Translate("February");
                case Month.March:
                    return LLanguageResource.Translate("March");
                case Month.April:
                    return LLanguageResource.Translate("April");
				case Month.May:
					return LLanguageResource.Translate("May");
				case Month.June:
                    return LLanguageResource.Translate("June");
                case Month.July:
                    return LLanguageResource.Translate("July");
                case Month.August:
                    return LLanguageResource.Translate("August");
                case Month.September:
                    return LLanguageResource.Translate("September");
                case Month.October:
                    return LLanguageResource.Translate("October");
                case Month.November:
                    return LLanguageResource.Translate("November");
                case Month.December:
                    return LLanguageResource.Translate("December");
                // Any value matching no member, such as a cast from an out-of-range number, yields
                // an empty string rather than an exception.
                default:
                    return string.Empty;
            }           
        }
    }
}
