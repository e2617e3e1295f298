/*
 * Holds one debit feature whose value type is kept as a raw byte and exposed as
 * DebitFeatureValueTypeEnum through ValueTypeEnum.
 */
using ObreVio.Objects.Enums;
using System;

namespace ObreVio.Objects.Domain.Debit
{
    public class DebitFeatureDTO : IHRDTO
    {
        public int Code { get; set; }
        public String Name { get; set; }

        public Byte ValueType { get; set; }
        /// <summary>
        /// Enum.ToObject does not check the byte, so a value with no matching member comes back as
        /// an unnamed enum value.
        /// </summary>
        public DebitFeatureValueTypeEnum? ValueTypeEnum
        {
            get
            {
                return (DebitFeatureValueTypeEnum?)Enum.ToObject(typeof(DebitFeatureValueTypeEnum), ValueType);
            }
            set
            {
                ValueType = (byte)value.Value;
            }
        }
        public String ValueTypeDisplay { get; set; }
    }
}
