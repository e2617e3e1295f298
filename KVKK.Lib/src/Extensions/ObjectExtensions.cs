using System;
using System.Globalization;

namespace KVKK.Lib.Extensions
{
    public static class ObjectExtensions
    {
        /// <summary>Null, DBNull and an empty text count as not assigned.</summary>
        public static bool NotAssigned(this object value)
        {
            return value == null || value is DBNull || value as string == string.Empty;
        }

        public static bool Assigned(this object value)
        {
            return !value.NotAssigned();
        }

        /// <summary>The value as an int; null or an empty text gives 0.</summary>
        public static int ToInt(this object value)
        {
            if (value.NotAssigned() || value as string == string.Empty)
            {
                return 0;
            }
            return Convert.ToInt32(value, CultureInfo.InvariantCulture);
        }

        /// <summary>The value as a bool; null gives false, texts "1"/"0" count as numbers.</summary>
        public static bool ToBool(this object value)
        {
            if (value.NotAssigned())
            {
                return false;
            }
            var text = value as string;
            if (text != null)
            {
                int number;
                return int.TryParse(text, out number) ? number != 0 : bool.Parse(text);
            }
            return Convert.ToBoolean(value, CultureInfo.InvariantCulture);
        }

        public static string ToISO8601DateString(this DateTime value)
        {
            return value.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture);
        }
    }
}
