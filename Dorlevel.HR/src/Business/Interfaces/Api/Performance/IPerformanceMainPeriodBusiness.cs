/*
 * Main period lookups, either by main period id or by interim period employee id.
 */
namespace Dorlevel.HR.Business.Interfaces.Api.Performance
{
    public interface IPerformanceMainPeriodBusiness
    {
        object GetPerformanceMainPeriodByMainPeriodId(int mainPeriodId);
        object GetPerformanceMainPeriodByInterimPeriodEmployeeId(int interimPeriodEmployeeId);
    }
}
