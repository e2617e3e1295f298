/*
 * Contract, not built on IBaseBusiness, to read or set an employee's payroll agreement status over
 * two year-and-month pairs, first then second.
 */
using ObreVio.Objects.Domain.Finance;

namespace Dorlevel.HR.Business.Interfaces.Payroll
{
    public interface IPayrollAgreementBusiness
    {
        PayrollAgreementInfoDTO GetPayrollAgreementStatus(int employeeId, int firstYear, int firstMonth, int secondYear, int secondMonth);
        int SetPayrollAgreementStatus(int employeeId, int firstYear, int firstMonth, int secondYear, int secondMonth);
    }
}
