/*
 * Holds one target detail of an employee target group, with validation and localized display
 * attributes used when a form binds to it. The object type is stored as a byte in
 * InternalObjectType and exposed through the ObjectType enum property, which converts in both
 * directions, so the two members always read the same value.
 */
using System.ComponentModel.DataAnnotations;
using ObreVio.Objects.Enums.Performance;
using ObreVio.Objects.Attributes;
using ObreVio.Resources;

namespace ObreVio.Objects.Domain.Performance
{
    public class PerformanceEmployeeTargetGroupDetailDTO
    {
        public int EmployeeTargetGroupDetId { get; set; }
        public int EmployeeTargetGroupCode { get; set; }

        [LDisplay("SequenceNo")]
        public int SequenceNo { get; set; }

        [LDisplay("Explanation")]
        public string Explanation { get; set; }
        
        [Required]
        public byte InternalObjectType { get; set; }

        [Required]
        public TargetGroupObjectTypeEnum ObjectType
        {
            // Enum.ToObject does no range check. A byte that matches no member still becomes an
            // enum value instead of throwing. For example, InternalObjectType 2 reads back as the
            // member whose value is 2.
            get { return (TargetGroupObjectTypeEnum)System.Enum.ToObject(typeof(TargetGroupObjectTypeEnum), this.InternalObjectType); }
            // The byte cast keeps only the low eight bits, so an enum value above 255 would be
            // stored changed. The enum's values need to fit in a byte.
            set { InternalObjectType = (byte) value; }
        }

        [Required]
        [StringLength(50, ErrorMessage = "StringLengthErrorMessage")]
        public string ObjectValue { get; set; }

        [StringLength(50, ErrorMessage = "StringLengthErrorMessage")]
        public string TargetValue { get; set; }

        [StringLength(50, ErrorMessage = "StringLengthErrorMessage")]
        public string RealValue { get; set; }
        public string RealValueDesc { get; set; }

        [StringLength(50, ErrorMessage = "StringLengthErrorMessage")]
        public string Comment { get; set; }
        [LDisplay("Weight")]
        public double Weight { get; set; }

        [LDisplay("Condition")]
        public TargetGroupCondEnum? Condition { get; set; }
        public string SubConditions { get; set; }
        [LDisplay("SqlText")]
        public string Sql { get; set; }
        public TargetDetailsDisplayOptionEnum? DisplayOption { get; set; }
        public string EmployeeTargetScaleExplanation { get; set; }
        [LDisplay("IntegrationCode")]
        public string IntegrationSettingsCode { get; set; }
    }
}
