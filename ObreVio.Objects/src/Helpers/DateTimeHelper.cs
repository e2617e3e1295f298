/*
 * Formats how long ago a date was as a translated phrase. It checks thresholds from seconds up to
 * years and returns the phrase for the first bucket the elapsed time falls below.
 */
using System;
using ObreVio.Resources;

namespace ObreVio.Objects.Helpers
{
    public static class DateTimeHelper
    {
	    public static string GetRelativeTime(DateTime date)
	    {
		    const double minute = 60;
		    // hour is minute squared, 60 * 60 = 3600 seconds. month is a fixed 30-day span of
		    // 2,592,000 seconds.
		    const double hour = minute * minute;
		    const double day = hour * 24;
		    const double month = day * 30;

		    var ts = new TimeSpan(DateTime.Now.Ticks - date.Ticks);
		    // The absolute value of the elapsed seconds drives every threshold below, while the
		    // counts printed come from the TimeSpan components.
		    double delta = Math.Abs(ts.TotalSeconds);

		    if (delta < minute)
		    {
			    return (ts.Seconds == 1 ? LLanguageResource.Translate("OneSecondAgo") : ts.Seconds + " " + LLanguageResource.Translate("SecondsAgo"));
		    }
		    if (delta < 2 * minute)
		    {
			    return LLanguageResource.Translate("AMinuteAgo");
		    }
		    if (delta < 45 * minute)
		    {
			    return ts.Minutes + " " + LLanguageResource.Translate("MinutesAgo");
		    }
		    if (delta < 90 * minute)
		    {
			    return LLanguageResource.Translate("AnHourAgo");
		    }
		    if (delta < 24 * hour)
		    {
			    return ts.Hours + " " + LLanguageResource.Translate("HoursAgo");
		    }
		    if (delta < 48 * hour)
		    {
			    return LLanguageResource.Translate("Yesterday");
		    }
		    if (delta < 30 * day)
		    {
			    return ts.Days + " " + LLanguageResource.Translate("DaysAgo");
		    }
		    // Example: 100 days is below 12 months (360 days), so months = floor(100 / 30) = 3,
		    // giving "3 MonthsAgo".
		    if (delta < 12 * month)
		    {
			    int months = Convert.ToInt32(Math.Floor((double)ts.Days / 30));
			    return months <= 1 ? LLanguageResource.Translate("OneMonthAgo") : months + " " + LLanguageResource.Translate("MonthsAgo");
		    }
		    // From 360 days on, years = floor(days / 365). Both 362 days (0) and 400 days (1) fall
		    // under years <= 1 and get the single-year phrase.
		    int years = Convert.ToInt32(Math.Floor((double)ts.Days / 365));
		    return years <= 1 ? LLanguageResource.Translate("OneYearAgo") : years + " " + LLanguageResource.Translate("YearsAgo");
		}
	}
}
