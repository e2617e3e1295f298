/*
 * Interim period lookups: by id, the first active period as an id or a whole record, and the first
 * active period for an evaluator or a target setter. Active period select lists exist for an
 * evaluator or target setter, and active periods can be read for an interim period id. Every
 * result is an untyped object.
 */
namespace Dorlevel.HR.Business.Interfaces.Api.Performance
{
    public interface IPerformanceInterimPeriodBusiness
    {
        object GetPerformanceInterimPeriodByInterimPeriodId(int interimPeriodId);
        object GetFirstActivePerformanceInterimPeriodId();
        object GetFirstActivePerformanceInterimPeriod();
        object GetFirstActivePerformanceInterimPeriodByEvaluatorEmployeeId(int evaluatorEmployeeId);
        object GetFirstActivePerformanceInterimPeriodByTargetSetterEmployeeId(int targetSetterEmployeeId);
        object GetActivePerformanceInterimPeriodSelectListByEvaluatorEmployeeId(int evaluatorEmployeeId);
        object GetActivePerformanceInterimPeriodSelectListByTargetSetterEmployeeId(int targetSetterEmployeeId);
        object GetActivePerformanceInterimPeriodListByInterimPeriodId(int interimPeriodId);
    }
}
