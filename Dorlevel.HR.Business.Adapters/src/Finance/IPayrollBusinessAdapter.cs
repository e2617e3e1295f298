/*
 * Declares the payroll contract, built on IBusinessAdapter, for payroll info, payslip bytes for
 * web and mobile callers, and reading or setting agreement status over two year-month pairs.
 */
using Dorlevel.HR.DTO.Payroll;
using ObreVio.Objects.Domain.Finance;

namespace Dorlevel.HR.Business.Adapters.Finance
{
    public interface IPayrollBusinessAdapter : IBusinessAdapter
    {
        PayrollDTO GetPayrollInfo(int employeeId);
        /// <summary>
        /// yearEnd and monthEnd are nullable yet default to 0, and pw defaults to null.
        /// </summary>
        byte[] GetPayrollPayslip(int employeeId, string company, string code, int year, int month, int? yearEnd = 0, int? monthEnd = 0, string pw = null);
        byte[] GetPayrollPayslipForMobile(int employeeId, string company, string code, int year, int month, int? yearEnd = 0, int? monthEnd = 0, string pw = null);
        PayrollAgreementInfoDTO GetPayrollAgreementStatus(int employeeId, int firstYear, int firstMonth, int secondYear, int secondMonth);
        int SetPayrollAgreementStatus(int employeeId, int firstYear, int firstMonth, int secondYear, int secondMonth);
    }
}
