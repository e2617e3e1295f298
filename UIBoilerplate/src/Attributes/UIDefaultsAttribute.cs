/*
 * Declares a property-only attribute holding UI default settings, plus the calendar and input mask
 * enums it uses.
 */
using System;

namespace UIBoilerplate.Attributes
{
    [AttributeUsage(AttributeTargets.Property)]
    public class UIDefaultsAttribute : Attribute
    {
        /// <summary>
        /// Typed as object, so any value fits; nothing here checks it against the property's type.
        /// </summary>
        public object DefaultValue { get; set; }
        public bool Required { get; set; }
        public int MaxLength { get; set; }
        /// <summary>
        /// None comes first in both enums, so unset CalendarType and Mask read as None.
        /// </summary>
        public CalendarType CalendarType { get; set; }
        public InputMask Mask { get; set; }
        public bool MultipleSelection { get; set; }
        public bool Hidden { get; set; }
        public string CatalogKey { get; set; }
    }

    public enum CalendarType
    {
        None,
        DateTime,
        Date,
        Time,
        Month,
        Year
    }
    public enum InputMask
    {
        None,
        Phone,
        Integer,
        Decimal,
        Password,
        Url,
        Email,
        Currency,
        Percentage,
        TC
    }
}
