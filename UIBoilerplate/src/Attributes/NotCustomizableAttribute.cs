/*
 * Marker attribute with no members, allowed only on properties.
 */
using System;
namespace UIBoilerplate.Attributes
{
    [AttributeUsage(AttributeTargets.Property)]
    public class NotCustomizableAttribute : Attribute
    {
    }
}
