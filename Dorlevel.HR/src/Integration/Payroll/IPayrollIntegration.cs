using System.Collections.Generic;
using Dorlevel.HR.DTO.Enums;
using ObreVio.Objects.Domain.Finance;

namespace Dorlevel.HR.Integration.Payroll
{
    /// <summary>The payroll product an installation integrates with (see PayrollMode.BusineeClasses).</summary>
    public interface IPayrollIntegration
    {
        IList<PeriodInfoDTO> GetPayrollPeriods(int employeeId);
    }
}
