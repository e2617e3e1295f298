/*
 * Shows booleans as the Turkish words Hayır and Evet in a PropertyGrid and parses those two words
 * back, leaving every other value or target type to BooleanConverter.
 */
using System;
using System.Globalization;
using System.ComponentModel;

namespace  Dorlevel.Common.Windows.Editors
{
	/// <summary>
	/// PropertyGridts true, false değerlerini Evet / Hayır cevaplarıyla değiştirir.
	/// </summary>
	public class YesNoConverter : BooleanConverter
	{
        readonly string[] _values = new[] { "Hayır", "Evet" };

        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
		{
            if (value is bool && destinationType == typeof(string))
            {
                // Index 0 holds the word for false and index 1 the word for true.
                return _values[(bool)value ? 1 : 0];
            }
            return base.ConvertTo(context, culture, value, destinationType);
		}
		public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
		{
			var s = value as string;
            // Matching is exact and case-sensitive, so null or any other text falls through to the
            // base parser.
            if (_values[0] == s)
                return false;

            if (_values[1] == s)
							return true;
			return base.ConvertFrom(context, culture, value);
		}
	}
}
