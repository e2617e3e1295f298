/*
 * Declares a field-only attribute carrying a name and a settable flag.
 */
using System;
namespace UIBoilerplate.Attributes
{
    [AttributeUsage(AttributeTargets.Field)]
    public class IconAttribute : Attribute
    {
        public bool IsFlag { get; set; }
        /// <summary>
        /// Only the constructor or a subclass can set this.
        /// </summary>
        public string Name { get; protected set; }

        public IconAttribute(string name)
        {
            Name = name;
        }

    }
}
