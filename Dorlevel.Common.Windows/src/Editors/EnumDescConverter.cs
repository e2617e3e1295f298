/*
 * Lets a property grid show enum members by their Description attribute text and read that text
 * back into the member. Converting to a string uses the description when there is one and the
 * member name otherwise. Converting from a string accepts either the description or the name.
 */
using System;
using System.Reflection;
using System.ComponentModel;
using System.Globalization;

namespace Dorlevel.Common.Windows.Editors
{
  public class EnumDescConverter : EnumConverter
    {
        public EnumDescConverter(Type type) : base(type)
        {
        }

        /// <summary>
        /// Accepts strings, plus whatever source types the general Enum converter accepts.
        /// </summary>
        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
        {
            return sourceType == typeof(string) ||
                TypeDescriptor.GetConverter(typeof(Enum)).
                CanConvertFrom(context, sourceType);
        }

        /// <summary>
        /// An Enum input comes back as its description string, not as an enum. Any other non-string
        /// input goes to the base EnumConverter.
        /// </summary>
        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            if (value is string)
                return EnumDescConverter.GetEnumValue(EnumType, (string)value);
            else if (value is Enum)
                return EnumDescConverter.GetEnumDescription((Enum)value);

            return base.ConvertFrom(context, culture, value);
        }

        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            object obj;
            // Covers both an enum value and a member name given as a string. Any other destination
            // type goes to the base converter.
            if (value is Enum && destinationType == typeof(string))
                obj = EnumDescConverter.GetEnumDescription((Enum)value);
            else
                obj = value is string && destinationType == typeof(string) ? EnumDescConverter.GetEnumDescription(EnumType, (string)value) : base.ConvertTo(context, culture, value, destinationType);
            return obj;
        }

        // This static function can be called from anywhere in your code to 
        // get the Description value of any enum
        public static string GetEnumDescription(Enum value)
        {
            // A combined flag or undefined value has no field of that name, so its text is shown.
            FieldInfo fi = value.GetType().GetField(value.ToString());
            if (fi == null)
                return value.ToString();
            DescriptionAttribute[] attributes =
                (DescriptionAttribute[])fi.GetCustomAttributes(typeof(DescriptionAttribute), false);
            // Only the first Description attribute is used; a member without one shows its name.
            return (attributes.Length > 0) ? attributes[0].Description : value.ToString();
        }

        /// <summary>
        /// Looks up by member name; a name that is not a field is shown as it is.
        /// </summary>
        public static string GetEnumDescription(Type value, string name)
        {
            FieldInfo fi = value.GetField(name);
            if (fi == null)
                return name;
            DescriptionAttribute[] attributes =
                (DescriptionAttribute[])fi.GetCustomAttributes(typeof(DescriptionAttribute), false);
            return (attributes.Length > 0) ? attributes[0].Description : name;
        }

        /// <summary>
        /// Example: a member Dark with the description "Dark mode" is returned for either "Dark
        /// mode" or "Dark", and the first matching field wins. Text that matches nothing is
        /// returned unchanged as a string, not as an enum.
        /// </summary>
        public static object GetEnumValue(Type value, string description)
        {
            foreach(FieldInfo fi in value.GetFields())
            {
                DescriptionAttribute[] attributes =
                (DescriptionAttribute[])fi.GetCustomAttributes(typeof(DescriptionAttribute), false);

                // Enum members are static fields, so GetValue does not use the object passed to it
                // here.
                if (attributes.Length > 0 && attributes[0].Description == description)
                    return fi.GetValue(fi.Name);
                else if (fi.Name == description)
                    return fi.GetValue(fi.Name);
            }
            
            return description;
        }
    }
}
