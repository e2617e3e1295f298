/*
 * Scales of a main period, as a typed IList of PerformanceMainPeriodScaleDTO or as an untyped
 * select list.
 */
using System.Collections.Generic;
using ObreVio.Objects.Domain.Performance;

namespace Dorlevel.HR.Business.Interfaces.Api.Performance
{
    public interface IPerformanceMainPeriodScaleBusiness
    {
        IList<PerformanceMainPeriodScaleDTO> GetPerformanceMainPeriodScaleListByMainPeriodId(int mainPeriodId);
        object GetPerformanceMainPeriodScaleSelectListByMainPeriodId(int mainPeriodId);
    }
}
