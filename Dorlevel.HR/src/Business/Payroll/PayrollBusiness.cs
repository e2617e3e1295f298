using System;

namespace Dorlevel.HR.Business.Payroll
{
    public class PayrollBusiness
    {
        public byte[] GetPayrollPayslip(int employeeId, string company, string code, int year, int month, int? yearEnd, int? monthEnd, string pw) { throw new System.NotImplementedException(); }
        public bool IsPayrollForLoggedUser(string code) { throw new System.NotImplementedException(); }
        public byte[] GetPdfBytesByText(string text) { throw new System.NotImplementedException(); }
    }
}
