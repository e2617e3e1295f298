using System;

namespace Dorlevel.HR.DataAccess.Employee
{
    public static class EmployeeAbsenteeDAO
    {
        public static void UpdateAllTransaction(object dbAbsentee) { throw new System.NotImplementedException(); }
        public static object AddDescription(object absenteeId, object absenteeBeginDate, object backToWorkDate, int durErp, string surDescription, object p5) { throw new System.NotImplementedException(); }
    }
}
