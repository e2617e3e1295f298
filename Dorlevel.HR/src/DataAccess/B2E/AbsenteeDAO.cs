using System;
using Dorlevel.HR.Entity.Employee;

namespace Dorlevel.HR.DataAccess.B2E
{
    // Absence rows for the e-mail approvals (issue 9 fills the data access).
    public static class AbsenteeDAO
    {
        public static AbsenteeEntity GetAbsenteeEntityFromAbsenteeAllEntity(int absenteeId) { throw new NotImplementedException(); }
    }
}
