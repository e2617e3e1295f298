using System.Collections.Generic;
using Dorlevel.HR.Integration.Payroll;

namespace Dorlevel.HR.DTO.Enums
{
    /// <summary>
    /// The payroll integration class of each payroll mode (assembly-qualified type names of
    /// IPayrollIntegration implementations), filled by the integrations an installation has.
    /// </summary>
    public static class PayrollMode
    {
        public static readonly Dictionary<PayrollModeEnum, string> BusineeClasses = new Dictionary<PayrollModeEnum, string>
        {
            // Both modes read the payslips that the payroll writes into the HR database.
            { PayrollModeEnum.OLD, "Dorlevel.HR.Business.Payroll.PayslipPayrollIntegration, Dorlevel.HR" },
            { PayrollModeEnum.NEW, "Dorlevel.HR.Business.Payroll.PayslipPayrollIntegration, Dorlevel.HR" }
        };
    }
}
