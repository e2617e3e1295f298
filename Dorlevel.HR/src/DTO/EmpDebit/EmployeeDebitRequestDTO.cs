/*
 * An employee's debit request: type, amount, currency, installment count, reason, dates and
 * status.
 */
using System;
using ObreVio.Objects.Domain;
using ObreVio.Objects.Enums;

namespace Dorlevel.HR.DTO.EmpDebit
{
    public class EmployeeDebitRequestDTO : IHRDTO
    {
        public int Code { get; set; }
        public int EmployeeId { get; set; }
        public string RequestReason { get; set; }
        public int RequestedInstallmentCount { get; set; }
        public int Status { get; set; }
        /// <summary>
        /// Display text for the currency, alongside the numeric RequestedCurrency.
        /// </summary>
        public string CurrencyTypeDisplay { get; set; }
        /// <summary>
        /// RequestedDate and RequestDate are two separate non-nullable dates.
        /// </summary>
        public DateTime RequestedDate { get; set; }
        public DateTime RequestDate { get; set; }
        /// <summary>
        /// The type is held both as an int here and as DebitTypeEnum; nothing in this class keeps
        /// the two in step.
        /// </summary>
        public int DebitType { get; set; }
        public int RequestedCurrency { get; set; }
        public decimal RequestedAmount { get; set; }
        public DebitTypeEnum DebitTypeEnum { get; set; }
    }
}
