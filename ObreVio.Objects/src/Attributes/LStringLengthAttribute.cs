/*
 * Attribute that stores one maximum length for a field or property; LeaveDTO, for example, puts
 * 100 on AddressDuringLeave.
 */
using System;

namespace ObreVio.Objects.Attributes
{
    [AttributeUsage(AttributeTargets.Field | AttributeTargets.Property, AllowMultiple = false, Inherited = true)]
    public class LStringLengthAttribute : Attribute, IValidationAttribute
    {
        public int Length { get; private set; }

        public LStringLengthAttribute(int maximumLength)
        {
            Length = maximumLength;
        }
    }
}
