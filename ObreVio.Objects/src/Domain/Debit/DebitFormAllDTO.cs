/*
 * Flat row joining a debit item to its material and receiving employee, with LDisplay keys on the
 * shown columns.
 */
using System;

namespace ObreVio.Objects.Domain.Debit
{
    [Serializable]
    public class DebitFormAllDTO : IHRDTO
    {
        public int ItemId { get; set; }
        public int ReceiverEmployeeCode { get; set; }
        [LDisplay("MaterialName")]
        public string MaterialName { get; set; }
        /// <summary>
        /// BeginDate is keyed as GivenDate and EndDate as WithdrawnDate.
        /// </summary>
        [LDisplay("GivenDate")]
        public DateTime? BeginDate { get; set; }
        [LDisplay("WithdrawnDate")]
        public DateTime? EndDate { get; set; }
        [LDisplay("Description")]
        public string ItemName { get; set; }
        [LDisplay("Quantity")]
        public int? Quantity { get; set; }
    }
}
