using System;
using Dorlevel.HR.DTO.Enums.Approval;
using Dorlevel.HR.Entity.Employee;
using Dorlevel.HR.Entity.Enums.Common;

namespace Dorlevel.HR.Business.Absentee
{
    // Absence mails and the organisation levels of an employee (issue 9 fills the rules).
    public class AbsenceBusiness
    {
        public void SendAbsenteeMail(string subject, string description, int absenteeId, MailTo mailTo, AbsenteeEntity absentee, bool copyToHr, AbsenteeMailStateEnum state) { throw new NotImplementedException(); }
        public int GetDropdownMaxLevelByEmployee(int employeeId) { throw new NotImplementedException(); }
    }
}
