/*
 * Controls how a connection string property appears in a property grid. Its string form is the
 * value itself, or an empty string when the NotAssigned extension reports it unassigned.
 */
using System;
using System.ComponentModel; 
using System.ComponentModel.Design.Serialization;
using System.Globalization;
using System.Xml.Serialization;
using System.ServiceModel;
using Dorlevel.Framework.Utils.Extensions;

namespace Dorlevel.Common.Windows.Editors
{
    public class ConnectionStringTypeConverter : TypeConverter
    {
        public override Object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            if (destinationType == typeof(string))
            {
                Object retVal = value;

                if (value.NotAssigned())                
                    return string.Empty;
                
                // The value is returned without conversion, so a non-string object passes through
                // as it is.
                return retVal;
            }

            return base.ConvertTo(context, culture, value, destinationType);
        }

        public override bool GetPropertiesSupported(ITypeDescriptorContext context)
        {
            return true;
        }

        /// <summary>
        /// Refusing every source type keeps the grid's text box read-only, so the value changes
        /// only through an editor.
        /// </summary>
        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
        {
            return false;
        }
    }
}
