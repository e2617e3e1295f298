namespace Dorlevel.HR.Entity.Payroll
{
    /// <summary>An employee's payslip of one month as the payroll writes it: the firm (Company), the payroll code of the employee, its text lines.</summary>
    public class PayslipEntity
    {
        public virtual int Id { get; set; }
        public virtual int EmployeeId { get; set; }
        public virtual string Company { get; set; }
        public virtual string Code { get; set; }
        public virtual int Year { get; set; }
        public virtual int Month { get; set; }
        public virtual string Content { get; set; }
    }
}
