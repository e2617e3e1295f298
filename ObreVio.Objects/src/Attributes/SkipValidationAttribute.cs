using System;

namespace ObreVio.Objects.Attributes
{
    /// <summary>
    /// Model içinde "readonly" ve "disabled" edilen fieldlar içine eklenir ve Client-Server side validation işlemlerinden o fieldları atlatır. 
    /// </summary>
    [AttributeUsage(AttributeTargets.Field | AttributeTargets.Property, AllowMultiple = false, Inherited = true)]
    public class SkipValidationAttribute : Attribute, IValidationAttribute
    {

        /// <summary>
        /// A marker with no settings.
        /// </summary>
        public SkipValidationAttribute()
        {

        }
    }
}
