using Dorlevel.HR.Entity.Employee;

namespace Dorlevel.HR.DataAccess.B2E
{
    // Absence rows for the e-mail approvals.
    public static class AbsenteeDAO
    {
        /// <summary>The stored absence; an empty one (AbsenteeId 0) when there is none.</summary>
        public static AbsenteeEntity GetAbsenteeEntityFromAbsenteeAllEntity(int absenteeId)
        {
            return HRSession.Run(s => s.Get<AbsenteeEntity>(absenteeId)) ?? new AbsenteeEntity();
        }
    }
}
