/*
 * Formats a nullable date with IntegrationConstants.SH_DATE_FORMAT. Null input returns null.
 */
using System;

namespace IntegrationService.Util
{
    public class DateUtils
    {
        public static string ConvertToDateString(DateTime? datetime)
        {
            if (datetime == null)
                return null;

            return datetime?.ToString(IntegrationConstants.SH_DATE_FORMAT);
        }
    }
}
