/*
 * A payroll period of year and month with a company code and registration number, plus two
 * computed strings that fill one dropdown entry.
 */
using ObreVio.Objects.Enums;
using System;

namespace ObreVio.Objects.Domain.Finance
{
    [Serializable]
    public class PeriodInfoDTO : IPeriodInfo, IHRDTO
    {
        #region " PROPERTIES "
        public virtual int Year { get; set; }

        public virtual int Month { get; set; }

        public virtual string DropdownListText
        {
            get
            {
                // The text is the year, then " - ", then the name MonthHelper returns for the
                // month number passed as a string.
                return this.Year +
                       " - " +
                       MonthHelper.ToMonthName(this.Month.ToString());
            }
        }

        public virtual string DropdownListValue
        {
            get
            {
                // The value joins year, month, registration number and company code with
                // semicolons, so a reader splits on ';'. A null part leaves an empty field, and
                // the month is not zero-padded.
                return this.Year + ";" +
                       this.Month + ";" +
                       this.RegistrationNumber + ";" +
                       this.CompanyCode;
            }
        }

        public virtual string CompanyCode { get; set; }

        public virtual string RegistrationNumber { get; set; }
        #endregion
    }
}
