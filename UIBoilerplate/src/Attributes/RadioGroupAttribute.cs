/*
 * Marker attribute with no members, usable on properties and fields.
 */
using System;
namespace UIBoilerplate.Attributes
{
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field)]
    public class RadioGroupAttribute : Attribute
    {
    }
}
