/*
 * Builds the one-line summary shown for a trace settings value, and returns a string whatever
 * destination type is asked for. Null input, or JSON text that deserializes to null, yields an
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
    public class AjmTraceSettingsConverter : TypeConverter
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

            // The output is a fixed label, the trace level and a semicolon, then one label for
            // each enabled log target, in the order database, file, console.
            return "İzleme Detayı:" + settings.TraceLevel + ";" + (settings.EnableDbLog ? "Veritabanından İzleme;" : "") + (settings.EnableFileLog ? "Dosyadan İzleme;" : "") + (settings.EnableConsoleLog ? "Konsoldan İzleme" : "");
        }       
    }
}
