/*
 * Attribute with no data for fields and properties that implements IValidationAttribute; only its
 * presence can be read.
 */
using System;

namespace ObreVio.Objects.Attributes
{
    [AttributeUsage(AttributeTargets.Field | AttributeTargets.Property, AllowMultiple = false, Inherited = true)]
    public class LRequiredAttribute : Attribute, IValidationAttribute
    {

        public LRequiredAttribute()
        {

        }
    }
}
