using System;

namespace Dorlevel.HR.Business.Absentee
{
    public class AbsenceBusiness
    {
        public void SendAbsenteeMail(object devamsizlikMailKonu_Employe, object description, object absenteeId, object employeeSupervisor, object dbAbsentee, object p5, object onayBildirim) { throw new System.NotImplementedException(); }
        public object GetDropdownMaxLevelByEmployee(object employeeId) { throw new System.NotImplementedException(); }
    }
}
