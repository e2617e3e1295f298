/*
 * Renders an NTraceSettings value as one summary line for a PropertyGrid and accepts either the
 * settings object itself or its JSON text. Null input, or text that deserializes to null, yields
 * an empty string.
 */
#region Using Directives

using System;
using System.Globalization;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using Dorlevel.Framework.Utils.NToolkit;
using Dorlevel.Framework.Settings;

#endregion

namespace Dorlevel.Common.Windows.Editors
{
	/// <summary>
	/// <see cref="NTraceSettings"/> değerlerinin property grid üzerine string olarak yazılması
	/// için Converter.
	/// </summary>
	public class TraceSettingsConverter : TypeConverter
	{
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods")]
        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
		{
			if (value == null) return string.Empty;
            NTraceSettings setting = null;

            if (value is NTraceSettings) setting = value as NTraceSettings;
			else
				setting = Serializer.JSON.Deserialize<NTraceSettings>(value.ToString(), false);

			if (setting == null) return string.Empty;
			// With both flags on the result reads İzleme Detayı:<level>;Dosyadan İzleme;Konsoldan
			// İzleme, and with both flags off only the level part and its trailing semicolon
			// remain.
			return "İzleme Detayı:" + setting.TraceLevel + ";" +
				   (setting.EnableFileLog ? "Dosyadan İzleme;" : "") +
				   (setting.EnableConsoleLog ? "Konsoldan İzleme" : "");
		}
	}
}
