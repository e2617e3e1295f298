namespace Dorlevel.HR.Entity.EmpDebit
{
    /// <summary>A stored advance (debit) request: its code and its accounting status (1 = handed to pre-accounting).</summary>
    public class EmployeeDebitRequestEntity
    {
        public virtual int Code { get; set; }
        public virtual int EmployeeId { get; set; }
        public virtual int Status { get; set; }
    }
}
