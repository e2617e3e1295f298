/*
 * Converts a database server type for binding. Values going to the view pass through unchanged. On
 * the way back it returns an enum value as is, parses a non-blank string by enum name, and falls
 * back to MsSqlServer otherwise.
 */
using System;
using System.Globalization;
using System.Windows.Data;

namespace Dorlevel.Common.Setup.UI.Pages
{
    public class DatabaseServerTypeConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value is DatabaseServerType)
                return value;

            if (value is string && !String.IsNullOrWhiteSpace((string)value))
            {
                try
                {
                    return Enum.Parse(typeof(DatabaseServerType), (string)value);
                }
                catch (Exception)
                {
                }
            }

            // Reached for null, blank strings, names Enum.Parse rejects, and values of any other
            // type.
            return DatabaseServerType.MsSqlServer;
        }
    }
}
