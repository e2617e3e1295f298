/*
 * Holds one advance request: the employee, a debit type stored as an int and exposed as an enum
 * and as translated text, an amount, a currency as an int and a display string, dates, a reason,
 * an installment count and a status. Status is an int with a separate StatusEnum beside it.
 */
using System;
using System.ComponentModel.DataAnnotations;
using ObreVio.Objects.Domain.Employee;
using ObreVio.Objects.Enums;
using ObreVio.Resources;
using ObreVio.Objects.Attributes;

namespace ObreVio.Objects.Domain.Finance
{
    [Serializable]
    public class AdvanceRequestDTO : IHRDTO
    {
        #region " PROPERTIES "
        public int Code { get; set; }
        public int EmployeeId { get; set; }
        public EmployeeLookUpDTO Employee { get; set; }
        public int DebitType { get; set; }

        [LDisplay("DebitType")]
        public virtual DebitTypeEnum DebitTypeEnum
        {
            // Enum.ToObject does not validate, so an undefined DebitType yields an enum holding
            // that number.
            get { return (DebitTypeEnum)System.Enum.ToObject(typeof(DebitTypeEnum), DebitType); }
            set { DebitType = (int)value; }
        }

        [LDisplay("Type")]
        public virtual string DebitTypeEnumDisplay
        {
            get
            {
                try
                {
                    // Any exception from Translate gives an empty string, so a failed translation
                    // shows a blank label.
                    return LLanguageResource.Translate(DebitTypeEnum);
                }
                catch (Exception)
                {
                    return string.Empty;
                }
            }
        }

        [LDisplay("RequestedAmount")]
        public double RequestedAmount { get; set; }

        [LDisplay("Currency")]
        public int RequestedCurrency { get; set; }

        [LDisplay("Currency")]
        public string CurrencyTypeDisplay { get; set; }

        [LDisplay("WantToUseDate")]
        [DisplayFormat(DataFormatString = "{0:dd.MM.yyyy}")]
        public DateTime RequestedDate { get; set; }

        [LDisplay("RequestReason")]
        [LCustomStringLength(400,500)]
        public string RequestReason { get; set; }

        /// <summary>
        /// RequestedDate carries the WantToUseDate label and RequestDate carries the RequestedDate
        /// label, so map fields by property name, not by label.
        /// </summary>
        [LDisplay("RequestedDate")]
        public DateTime RequestDate { get; set; }

        [LDisplay("RequestedInstallmentCount")]
        public int RequestedInstallmentCount { get; set; }

        [LDisplay("Status")]
        public int Status { get; set; }

        /// <summary>
        /// StatusEnum is a plain property, not derived from Status as DebitTypeEnum is from
        /// DebitType, so each must be set on its own.
        /// </summary>
        public HrApprovalStatusTypeEnum StatusEnum { get; set; }
        #endregion
    }
}
