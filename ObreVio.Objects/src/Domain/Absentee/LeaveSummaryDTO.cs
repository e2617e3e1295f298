/*
 * Serializable summary of a leave balance. The decimal day counts are shown with two decimals
 * through DisplayFormat, so 7.5 reads as 7.50, and the next earning date is shown as
 * day.month.year.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace ObreVio.Objects.Domain.Absentee
{
    [Serializable]
    public class LeaveSummaryDTO : IHRDTO
    {
        [DisplayFormat(DataFormatString = "{0:0.00}")]
        public decimal RemainingDays { get; set; }

        [DisplayFormat(DataFormatString = "{0:0.00}")]
        public decimal EarnedDays { get; set; }

        [DisplayFormat(DataFormatString = "{0:0.00}")]
        public decimal UsedDays { get; set; }

        [DisplayFormat(DataFormatString = "{0:dd.MM.yyyy}")]
        public DateTime? NextDateToEarnAbsenteeDays { get; set; }

        /// <summary>
        /// Unlike the other counts, this is a whole number and has no display format.
        /// </summary>
        public int DaysThatWillBeEarnedNextTime { get; set; }

        [DisplayFormat(DataFormatString = "{0:0.00}")]
        public decimal CirculatingDays { get; set; }

        [DisplayFormat(DataFormatString = "{0:0.00}")]
        public decimal AskedButNotUsedDays { get; set; }
    }
}
