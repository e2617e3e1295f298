using System;
using System.Globalization;
using System.Text;

namespace Dorlevel.Framework.Utils.Extensions
{
    /// <summary>
    /// Null and emptiness checks and simple conversions that the product calls on any value.
    /// A value is "assigned" when it is not null, not DBNull and, for a string, not empty.
    /// </summary>
    public static class CommonExtension
    {
        public static bool Assigned(this object value)
        {
            return !NotAssigned(value);
        }

        public static bool NotAssigned(this object value)
        {
            if (value == null || value is DBNull) return true;
            var s = value as string;
            return s != null && s.Length == 0;
        }

        public static bool IsNullOrEmpty(this string value)
        {
            return string.IsNullOrEmpty(value);
        }

        public static bool IsNotEmpty(this string value)
        {
            return !string.IsNullOrEmpty(value);
        }

        /// <summary>Converts to int; a value that is not assigned or not a number gives 0.</summary>
        public static int ToInt(this object value)
        {
            if (value.NotAssigned()) return 0;
            if (value is IConvertible && !(value is string))
            {
                try { return Convert.ToInt32(value, CultureInfo.InvariantCulture); }
                catch (FormatException) { return 0; }
                catch (InvalidCastException) { return 0; }
                catch (OverflowException) { return 0; }
            }
            int result;
            return int.TryParse(value.ToString().Trim(), NumberStyles.Integer, CultureInfo.InvariantCulture, out result) ? result : 0;
        }

        /// <summary>Decodes a base64 (UTF-8) text; a text that is not base64 comes back unchanged.</summary>
        public static string TryParseBase64(this string value)
        {
            if (string.IsNullOrEmpty(value)) return value;
            try
            {
                return Encoding.UTF8.GetString(Convert.FromBase64String(value));
            }
            catch (FormatException)
            {
                return value;
            }
        }

        public static bool IsBoolean(this Type type)
        {
            return type == typeof(bool) || type == typeof(bool?);
        }
    }
}
