/*
 * One item on a debit form, tied to its form by DebitFormCode and optionally to a material
 * instance by DebitMaterialInstanceCode, with the loaded instance kept alongside.
 */
using System;

namespace ObreVio.Objects.Domain.Debit
{
    [Serializable]
    public class DebitFormItemDTO : IHRDTO
    {
        public int Code { get; set; }

        [LDisplay("Description")]
        public string Name { get; set; }

        public int DebitFormCode { get; set; }

        public DebitMaterialInstanceDTO DebitMaterialInstance { get; set; }

        /// <summary>
        /// Nullable, so an item can exist without any linked material instance.
        /// </summary>
        public int? DebitMaterialInstanceCode { get; set; }

        [LDisplay("GivenDate")]
        public DateTime? BeginDate { get; set; }

        [LDisplay("WithdrawnDate")]
        public DateTime? EndDate { get; set; }

        [LDisplay("Quantity")]
        public int? Quantity { get; set; }

        public string featuresString { get; set; }
        public string MaterialName { get; set; }

        public string CodeValue { get; set; }
        public int? DebitFormDesignId { get; set; }
    }
}
