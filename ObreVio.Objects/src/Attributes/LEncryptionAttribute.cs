/*
 * Property attribute that stores the name of a target parameter in the public readonly field
 * targetParameterName.
 */
using System;

namespace ObreVio.Objects.Attributes
{
    [AttributeUsage(AttributeTargets.Property)]
    public class LEncryptionAttribute : Attribute
    {
        public readonly string targetParameterName;

        public LEncryptionAttribute(string targetParameterName)
        {
            this.targetParameterName = targetParameterName;
        }
    }
}
