/*
 * Reads and maintains an employee's earned leave rows through HRSession. Adding and editing
 * validate with HRValidation before any write. A new row takes the next EarnedLeaveId as the
 * current maximum plus one, inside the write that saves it. List methods query the database first,
 * then filter and sort in memory.
 */
using System.Collections.Generic;
using System;
using System.Linq;
using Dorlevel.Framework.Core.DataAccess.Criteria;
using Dorlevel.HR.DataAccess;
using Dorlevel.HR.DTO.Absentee;
using Dorlevel.HR.DTO.General;
using Dorlevel.HR.Lib;

namespace Dorlevel.HR.Business.Absentee
{
    // Earned leave entitlements.
    public class EarnedLeave
    {

        /// <summary>The employee's earned leaves dated between the two dates; typeId 0 takes every type.</summary>
        public List<EarnedLeaveDTO> GetAllEarnedLeaves(int employeeId, int typeId, DateTime beginDate, DateTime endDate)
        {
            // Only the employee filter runs in the database; type and date are filtered in memory.
            // Both date bounds are inclusive, so a row dated exactly on endDate is kept.
            return HRSession.Run(s => s.QueryOver<EarnedLeaveDTO>().Where(e => e.EmployeeId == employeeId).List()
                .Where(e => (typeId == 0 || e.AbsenceTypeId == typeId) && e.EarnedDate >= beginDate && e.EarnedDate <= endDate)
                .OrderBy(e => e.EarnedDate).ToList());
        }

        public EarnedLeaveDTO GetDto(int id)
        {
            return HRSession.Run(s => s.Get<EarnedLeaveDTO>(id));
        }

        public void AddSingle(EarnedLeaveDTO model)
        {
            HRValidation.Validate(model);
            HRSession.Write(s =>
            {
                // The id is read inside the same write that saves: the largest EarnedLeaveId plus
                // one, or 1 for an empty table.
                model.EarnedLeaveId = Leave.NextId<EarnedLeaveDTO>(s, "EarnedLeaveId");
                s.Save(model);
            });
        }

        public void Edit(EarnedLeaveDTO model)
        {
            HRValidation.Validate(model);
            // Merge copies the detached model's values onto the stored row with the same id.
            HRSession.Write(s => s.Merge(model));
        }

        public void Delete(int id)
        {
            HRSession.Write(s =>
            {
                var e = s.Get<EarnedLeaveDTO>(id);
                // An unknown id is ignored.
                if (e != null) s.Delete(e);
            });
        }

        // The entitlement calculation (three members): no route or program reaches it, so it stays declared only.
        public EarnedLeaveRootDTO CalculateEarnedLeaveForAllEmployee(int entityId, DateTime executionTime, DateTime executionEndTime) { throw new NotImplementedException(); }

        public void AddEarnedLeaves(List<EarnedLeaveDTO> list)
        {
            // Each row is validated and written on its own, so a failing row stops the loop with
            // the earlier rows already stored.
            foreach (var e in list)
                AddSingle(e);
        }

        public void AddEarnedLeavesNext(List<EarnedLeaveNextDTO> list) { throw new NotImplementedException(); }

        /// <summary>A page (1-based) of the earned leaves that match the criteria.</summary>
        public NPagedResult<EarnedLeaveDTO> GetEarnedLeaveList(NCriteria criteria, int pageNo, int pageSize, List<NOrder> orderList)
        {
            // Every earned leave row is loaded before the criteria, order and page are handed to
            // NPagedResult.Create.
            var all = HRSession.Run(s => s.QueryOver<EarnedLeaveDTO>().List());
            return NPagedResult<EarnedLeaveDTO>.Create(all, criteria, pageNo, pageSize, orderList);
        }

        public int? AsyncExecuteCalculateEarnedLeaves(DateTime executionTime, DateTime executionEndTime) { throw new NotImplementedException(); }
    }
}
