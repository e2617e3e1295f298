using System.Collections.Generic;
using System;
using Dorlevel.Framework.Core.DataAccess.Criteria;
using Dorlevel.HR.DTO.Absentee;
using Dorlevel.HR.DTO.General;

namespace Dorlevel.HR.Business.Absentee
{
    // Earned leave entitlements and their calculation (issue 9 fills the rules).
    public class EarnedLeave
    {
        public List<EarnedLeaveDTO> GetAllEarnedLeaves(int employeeId, int typeId, DateTime beginDate, DateTime endDate) { throw new NotImplementedException(); }
        public EarnedLeaveDTO GetDto(int id) { throw new NotImplementedException(); }
        public void AddSingle(EarnedLeaveDTO model) { throw new NotImplementedException(); }
        public void Edit(EarnedLeaveDTO model) { throw new NotImplementedException(); }
        public void Delete(int id) { throw new NotImplementedException(); }
        public EarnedLeaveRootDTO CalculateEarnedLeaveForAllEmployee(int entityId, DateTime executionTime, DateTime executionEndTime) { throw new NotImplementedException(); }
        public void AddEarnedLeaves(List<EarnedLeaveDTO> list) { throw new NotImplementedException(); }
        public void AddEarnedLeavesNext(List<EarnedLeaveNextDTO> list) { throw new NotImplementedException(); }
        public NPagedResult<EarnedLeaveDTO> GetEarnedLeaveList(NCriteria criteria, int pageNo, int pageSize, List<NOrder> orderList) { throw new NotImplementedException(); }
        public int? AsyncExecuteCalculateEarnedLeaves(DateTime executionTime, DateTime executionEndTime) { throw new NotImplementedException(); }
    }
}
