using System.Collections.Generic;
using System;
using Dorlevel.HR.DTO.Absentee;
using Dorlevel.HR.DTO.General;

namespace Dorlevel.HR.Business.Absentee
{
    public class EarnedLeave
    {
        public object GetAllEarnedLeaves(int employeeId, int typeId, DateTime beginDate, DateTime endDate) { throw new System.NotImplementedException(); }
        public object GetDto(int id) { throw new System.NotImplementedException(); }
        public void AddSingle(EarnedLeaveDTO model) { throw new System.NotImplementedException(); }
        public void Edit(EarnedLeaveDTO model) { throw new System.NotImplementedException(); }
        public void Delete(int id) { throw new System.NotImplementedException(); }
        public EarnedLeaveRootDTO CalculateEarnedLeaveForAllEmployee(int entityId, DateTime executionTime, DateTime executionEndTime) { throw new System.NotImplementedException(); }
        public void AddEarnedLeaves(List<EarnedLeaveDTO> list) { throw new System.NotImplementedException(); }
        public void AddEarnedLeavesNext(List<EarnedLeaveNextDTO> list) { throw new System.NotImplementedException(); }
        public object GetEarnedLeaveList(object criteria, object pageNo, object pageSize, object orderList) { throw new System.NotImplementedException(); }
        public object AsyncExecuteCalculateEarnedLeaves(DateTime executionTime, DateTime executionEndTime) { throw new System.NotImplementedException(); }
    }
}
