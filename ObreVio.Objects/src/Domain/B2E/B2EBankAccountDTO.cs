/*
 * Describes one bank account by bank, branch, account number and IBAN, then groups such accounts.
 * Each root pairs a Real copy with a Temp copy. The outer root holds five of those pairs for one
 * employee code, together with a FromReal flag. Bank and branch each appear both as a code string
 * and as a nested object, and the two share a display key.
 */
using ObreVio.Objects.Attributes;
using System;
using System.ComponentModel.DataAnnotations;
using ObreVio.Objects.Domain.Common;

namespace ObreVio.Objects.Domain.B2E
{
    public class B2EBankAccountDTO : IHRDTO
    {
        /// <summary>
        /// BankCode and Bank carry the same display key, but nothing in this class keeps them in
        /// step.
        /// </summary>
        [LDisplay("Bank")]
        public string BankCode { get; set; }

        [LDisplay("Bank")]
        public BankDTO Bank { get; set; }

        [LDisplay("Agency")]
        public string AgencyCode { get; set; }

        [LDisplay("Agency")]
        public BankBranchDTO Agency { get; set; }

        [LDisplay("AccountNo")]
        [LCustomStringLength(30, 21)]
        public string AccountNo { get; set; }

        [LDisplay("Iban")]
        [LCustomStringLength(34, 51)]
        public string Iban { get; set; }
    }

    [Serializable]
    public class B2EBankAccountRootDTO : IHRDTO
    {
        /// <summary>
        /// Real and Temp are independent instances, and either may be null.
        /// </summary>
        public B2EBankAccountDTO Real { get; set; }
        public B2EBankAccountDTO Temp { get; set; }
    }

    [Serializable]
    public class B2EBankAccountsRootDTO : IHRDTO
    {
        public int EmployeeCode { get; set; }
        public bool FromReal { get; set; }

        /// <summary>
        /// Accounts sit in five fixed slots rather than in a list, so there are at most five, and
        /// an unset slot is null.
        /// </summary>
        public B2EBankAccountRootDTO BankAccount1 { get; set; }

        public B2EBankAccountRootDTO BankAccount2 { get; set; }

        public B2EBankAccountRootDTO BankAccount3 { get; set; }

        public B2EBankAccountRootDTO BankAccount4 { get; set; }

        public B2EBankAccountRootDTO BankAccount5 { get; set; }

    }
}
