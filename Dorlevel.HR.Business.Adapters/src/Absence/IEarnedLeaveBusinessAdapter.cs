/*
 * Declares earned-leave operations: reading leaves by employee, type and date range, single-record
 * insert, update and delete, bulk additions, a paged list driven by a filter, and calculation runs
 * over an execution time window.
 */
using Dorlevel.HR.DTO.Absentee;
using Dorlevel.HR.DTO.General;
using ObreVio.Objects.UI;
using System;
using System.Collections.Generic;

namespace Dorlevel.HR.Business.Adapters.Absence
{
    public interface IEarnedLeaveBusinessAdapter : IBusinessAdapter
    {
        List<EarnedLeaveDTO> GetLeaves(int employeeId, int typeId, DateTime beginDate, DateTime endDate);

        EarnedLeaveDTO GetById(int id);

        void Insert(EarnedLeaveDTO model);

        void Update(EarnedLeaveDTO model);

        void Delete(int id);

        /// <summary>
        /// The result is a nullable int, so callers must handle a null return.
        /// </summary>
        int? AsyncExecuteCalculateEarnedLeaves(DateTime executionTime, DateTime executionEndTime);

        EarnedLeaveRootDTO CalculateEarnedLeaveForAllEmployee(int entityId, DateTime executionTime, DateTime executionEndTime);

        void AddEarnedLeaves(List<EarnedLeaveDTO> list);

        void AddEarnedLeavesNext(List<EarnedLeaveNextDTO> list);

        IPagedResult<EarnedLeaveDTO> GetEarnedLeaveList(FilterDTO filter);

    }
}
