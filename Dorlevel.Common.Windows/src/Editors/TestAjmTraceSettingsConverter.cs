/*
 * Builds the same one-line trace settings summary as the other trace converter, and returns a
 * string for any destination type. Null input, or JSON text that deserializes to null, gives an
 * empty string.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using Dorlevel.Framework.AJM.Settings;
using Dorlevel.Framework.Utils.NToolkit.Serializer;
using Dorlevel.Framework.Utils.Extensions;

namespace Dorlevel.Common.Windows.Editors
{
    public class TestAjmTraceSettingsConverter : TypeConverter
    {
        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            if (value == null) return string.Empty;

            NAjmTraceSettings settings;
            if (value is NAjmTraceSettings)
                settings = value as NAjmTraceSettings;
            else
            {
                settings = JSON.Deserialize<NAjmTraceSettings>(value.ToString(), false);
            }

            if (settings == null) return string.Empty;

            // The output is the label and trace level, then one label for each enabled target:
            // database, file, console. For example, with only file logging enabled, the level is
            // followed by the file label alone.
            return "İzleme Detayı:" + settings.TraceLevel + ";" + (settings.EnableDbLog ? "Veritabanından İzleme;" : "") + (settings.EnableFileLog ? "Dosyadan İzleme;" : "") + (settings.EnableConsoleLog ? "Konsoldan İzleme" : "");
        }
    }
}
