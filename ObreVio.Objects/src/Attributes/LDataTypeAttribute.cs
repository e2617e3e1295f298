/*
 * Attribute that tags a field or property with either a standard DataType or a custom type name.
 * Each constructor sets only one of the two, so the string constructor leaves DataType at its zero
 * value, DataType.Custom, and the enum constructor leaves CustomDataType null.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace ObreVio.Objects.Attributes
{

    [AttributeUsage(AttributeTargets.Field | AttributeTargets.Property, AllowMultiple = false, Inherited = true)]
    public class LDataTypeAttribute : Attribute, IValidationAttribute
    {

        public DataType DataType { get; private set; }

        public string CustomDataType { get; private set; }

        public LDataTypeAttribute(DataType dataType)
        {
            DataType = dataType;
        }

        public LDataTypeAttribute(string customDataType)
        {
            CustomDataType = customDataType;
        }

    }
}
