/*
 * Builds the one-line summary shown for document settings. It takes a settings object directly or
 * JSON text from its ToString form. Null input, or text that deserializes to null, yields an empty
 * string whatever destination type is asked for.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using Dorlevel.Framework.Settings;
using Dorlevel.Framework.Utils.NToolkit.Serializer;
using Dorlevel.Framework.Utils.Extensions;
using Dorlevel.Common.Windows.Misc;

namespace Dorlevel.Common.Windows.Editors
{
    public class DocumentSettingsConverter : TypeConverter
    {
        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            if (value == null) return string.Empty;

            NDocumentSettings settings;
            if (value is NDocumentSettings)
                settings = value as NDocumentSettings;
            else
            {
                settings = JSON.Deserialize<NDocumentSettings>(value.ToString(), false);
            }

            if (settings == null) return string.Empty;

            // DocumentTypes turns the file type value into text.
            return "Max dosya boyutu :" + settings.FileMaxSize + "; Desteklenen Dosya Tipleri :" + DocumentTypes.GetSelectedDocumentTypeDescription(settings.FileType);
        }      
    }
}
