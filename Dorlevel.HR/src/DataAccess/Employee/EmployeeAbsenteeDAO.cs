using System;
using Dorlevel.HR.DTO.Enums.Approval;
using Dorlevel.HR.Entity.Employee;

namespace Dorlevel.HR.DataAccess.Employee
{
    // Absence rows of employees (issue 9 fills the data access).
    public static class EmployeeAbsenteeDAO
    {
        public static void UpdateAllTransaction(AbsenteeEntity absentee) { throw new NotImplementedException(); }
        public static string AddDescription(int absenteeId, DateTime absenteeBeginDate, DateTime backToWorkDate, int durErp, string durationDescription, AbsenteeMailStateEnum state) { throw new NotImplementedException(); }
    }
}
