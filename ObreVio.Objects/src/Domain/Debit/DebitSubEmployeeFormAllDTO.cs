/*
 * Flat row of a debit item held by an employee under a supervisor, like DebitFormAllDTO but keyed
 * by SupervisorId and showing the subordinate's name.
 */
using System;

namespace ObreVio.Objects.Domain.Debit
{
    [Serializable]
    public class DebitSubEmployeeFormAllDTO : IHRDTO
    {
        public int ItemId { get; set; }
        public int SupervisorId { get; set; }

        [LDisplay("NameSurname")]
        public String SubEmployeeNameSurname { get; set; }

        [LDisplay("MaterialName")]
        public string MaterialName { get; set; }

        /// <summary>
        /// BeginDate is keyed as GivenDate and EndDate as WithdrawnDate.
        /// </summary>
        [LDisplay("GivenDate")]
        public DateTime? BeginDate { get; set; }
        [LDisplay("WithdrawnDate")]
        public DateTime? EndDate { get; set; }
        [LDisplay("Quantity")]
        public int? Quantity { get; set; }
        [LDisplay("Description")]
        public string ItemName { get; set; }
    }
}
