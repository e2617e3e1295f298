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
        public static readonly Dictionary<PayrollModeEnum, string> BusineeClasses = new Dictionary<PayrollModeEnum, string>();
    }
}
