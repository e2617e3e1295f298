/*
 * Field attribute, at most one per field, that holds an object value; InternalExternalEnum pairs
 * each member with a letter through it.
 */
using System;

namespace ObreVio.Objects.Attributes
{
    [AttributeUsage(AttributeTargets.Field, AllowMultiple = false)]
    public class NDBValueAttribute : Attribute
    {
        public object Value { get; protected set; }

        public NDBValueAttribute(object value)
        {
            Value = value;
        }
    }
}
