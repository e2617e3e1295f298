using System;

namespace Dorlevel.HR.Business.Absentee
{
    // Absence types and their reasons (issue 9 fills the rules).
    public class AbsenceType
    {
        public bool CheckReasonCodeRequired(int reasonId) { throw new NotImplementedException(); }
    }
}
