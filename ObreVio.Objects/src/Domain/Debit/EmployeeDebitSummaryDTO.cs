/*
 * Summarises one employee debit request for an approval process. ProcessDescription builds a
 * translated sentence from the request's name, amount and currency.
 */
using ObreVio.Objects.Domain.Approval;
using ObreVio.Resources;
using System;

namespace ObreVio.Objects.Domain.Debit
{
    public class EmployeeDebitSummaryDTO : IApprovalProcessObject
    {
        public virtual int Code { get; set; }

        public virtual int EmployeeId { get; set; }

        public virtual string RequesterNameSurname { get; set; }

        public virtual int DebitType { get; set; }

        public virtual string DebitTypeEnumDisplay { get; set; }

        public virtual decimal RequestedAmount { get; set; }

        public virtual int RequestedCurrency { get; set; }

        public virtual string CurrencyTypeDisplay { get; set; }

        /// <summary>
        /// RequestedDate and RequestDate are separate properties, and neither is derived from the
        /// other.
        /// </summary>
        public virtual DateTime RequestedDate { get; set; }

        public virtual string Name { get; set; }

        public virtual DateTime RequestDate { get; set; }
        public virtual int RequestedInstallmentCount { get; set; }

        public virtual int Status { get; set; }

        /// <summary>
        /// With Name "X", amount 1500 and currency "EUR", the result is X followed by the
        /// WithReason text, then " 1500.00 EUR " and the HasBeenRequested text. The amount always
        /// shows two decimals in the current culture. A null Name leaves a leading space.
        /// </summary>
        public string ProcessDescription => $"{(Name != null ? Name + LLanguageResource.Translate("WithReason") : string.Empty)} {RequestedAmount:0.00} {((!string.IsNullOrWhiteSpace(CurrencyTypeDisplay) ? CurrencyTypeDisplay : string.Empty) + " " + LLanguageResource.Translate("HasBeenRequested"))}";
    }
}
