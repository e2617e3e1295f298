/*
 * Holds an employee's leave balance figures as decimals for serialization, each formatted to two
 * places through DisplayFormat. It also holds the next date on which days are earned, with a
 * ready-made display string for it.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace ObreVio.Objects.Domain.Absentee
{
    [Serializable]
    public class AbsenteeSummaryDTO : IHRDTO
    {
        public int EmployeeId { get; set; }
        [DisplayFormat(DataFormatString = "{0:0.00}")]
        public decimal EarnedDays { get; set; }
        [DisplayFormat(DataFormatString = "{0:0.00}")]
        public decimal UsedDays { get; set; }
        [DisplayFormat(DataFormatString = "{0:0.00}")]
        public decimal RemainingDays { get; set; }
        [DisplayFormat(DataFormatString = "{0:0.00}")]
        public decimal RemainingDaysAfterRequested { get; set; }
        [DisplayFormat(DataFormatString = "{0:0.00}")]
        public decimal ExcuseDays { get; set; }
        [DisplayFormat(DataFormatString = "{0:0.00}")]
        public decimal MissingDays { get; set; }
        [DisplayFormat(DataFormatString = "{0:0.00}")]
        public decimal AskedButNotUsedDays { get; set; }
        [DisplayFormat(DataFormatString = "{0:0.00}")]
        public decimal DaysThatWillBeEarnedNextTime { get; set; }
        /// <summary>
        /// The DisplayFormat pattern applies only where the attribute is honoured.
        /// DisplayNextDateToEarnAbsenteeDays below uses the culture's short date instead.
        /// </summary>
        [DisplayFormat(DataFormatString = "{0:dd.MM.yyyy}")]
        public DateTime? NextDateToEarnAbsenteeDays { get; set; }
        public string DisplayNextDateToEarnAbsenteeDays
        {
            get
            {
                // Gives an empty string when no date is set, so views can bind to it without a
                // null check.
                return NextDateToEarnAbsenteeDays != null ? NextDateToEarnAbsenteeDays.Value.ToShortDateString() : "";
            }
        }

        [DisplayFormat(DataFormatString = "{0:0.00}")]
        public decimal EarnedDays2 { get; set; }
        /// <summary>
        /// This is an int, so the two-decimal format renders it as, for example, "4.00".
        /// </summary>
        [DisplayFormat(DataFormatString = "{0:0.00}")]
        public int Saturdays { get; set; }
        [DisplayFormat(DataFormatString = "{0:0.00}")]
        public decimal CirculatingDays { get; set; }
        [DisplayFormat(DataFormatString = "{0:0.00}")]
        public decimal Denied { get; set; }
        [DisplayFormat(DataFormatString = "{0:0.00}")]
        public decimal AddedDays { get; set; }
        [DisplayFormat(DataFormatString = "{0:0.00}")]
        public decimal WasAddedDays { get; set; }
    }
}
