/*
 * Serializable holder of one decimal remaining-day count, shown with two decimals, so 3 reads as
 * 3.00.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace ObreVio.Objects.Domain.Absentee
{
    [Serializable]
    public class RemainingAbsenceDTO : IHRDTO
    {
        [DisplayFormat(DataFormatString = "{0:0.00}")]
        public decimal RemainingDays { get; set; }
    }
}
