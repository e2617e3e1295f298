#region Using Directives
using System;
using System.Globalization;
using System.Diagnostics.CodeAnalysis;
using System.ComponentModel;
#endregion

namespace Dorlevel.Common.Windows.Editors
{
	/// <summary>
	/// StringArray değerlerini propertylerde gösterebilmek için string a dönüşümünü
	/// gerçekleştirir.
	/// </summary>
	public class StringArrayConverter : TypeConverter
	{
		/// <summary>
		/// String arrayleri virgül ile ayırıp string dönüşümü gerçekleştirir.
		/// </summary>
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods")]
        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture,
		                                 object value, Type destinationType)
		{
			// Any value that is not a string array, null included, shows as an empty string,
			// whatever the destination type.
			var arr = value as string[];
			if (arr == null) return string.Empty;
			// Example: { "a", "b" } becomes "a,b"; other destination types fall back to the base
			// converter.
			return destinationType == typeof(string) ? string.Join(",", arr) : base.ConvertTo(context, culture, value, destinationType);
		}
	}
}
