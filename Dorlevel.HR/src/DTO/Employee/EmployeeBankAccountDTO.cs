/*
 * Five fixed account slots of one employee, each with the same four string fields, and no list or
 * count of used slots.
 */
using ObreVio.Objects.Domain;

namespace Dorlevel.HR.DTO.Employee
{
    /// <summary>The employee's bank accounts 1-5 (self-service B2EBankAccountDTO's fields, one set a slot), on the employee's row.</summary>
    public class EmployeeBankAccountDTO : IHRDTO
    {
        /// <summary>
        /// The employee all five slots belong to.
        /// </summary>
        public int EmployeeId { get; set; }
        /// <summary>
        /// Slot 1 holds bank code, agency code, account number and IBAN; slots 2 to 5 repeat these
        /// four fields under their own numbers.
        /// </summary>
        public string BankAccount1BankCode { get; set; }
        public string BankAccount1AgencyCode { get; set; }
        public string BankAccount1AccountNo { get; set; }
        /// <summary>
        /// The IBAN is free text; this class checks no format.
        /// </summary>
        public string BankAccount1Iban { get; set; }
        public string BankAccount2BankCode { get; set; }
        public string BankAccount2AgencyCode { get; set; }
        public string BankAccount2AccountNo { get; set; }
        public string BankAccount2Iban { get; set; }
        public string BankAccount3BankCode { get; set; }
        public string BankAccount3AgencyCode { get; set; }
        public string BankAccount3AccountNo { get; set; }
        public string BankAccount3Iban { get; set; }
        public string BankAccount4BankCode { get; set; }
        public string BankAccount4AgencyCode { get; set; }
        public string BankAccount4AccountNo { get; set; }
        public string BankAccount4Iban { get; set; }
        public string BankAccount5BankCode { get; set; }
        public string BankAccount5AgencyCode { get; set; }
        public string BankAccount5AccountNo { get; set; }
        public string BankAccount5Iban { get; set; }
    }
}
