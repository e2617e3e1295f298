using System;
using System.Linq;
using Dorlevel.Framework.Resource;
using Dorlevel.HR.DataAccess;
using Dorlevel.HR.DTO.Enums.Approval;
using Dorlevel.HR.Entity.Employee;
using Dorlevel.HR.Entity.Enums.Common;

namespace Dorlevel.HR.Business.Absentee
{
    // Absence mails and the organisation levels of an employee.
    public class AbsenceBusiness
    {
        /// <summary>
        /// Sends the absence mail to the employee or their supervisor: the mail is kept in the
        /// absence mail table (HR_AbsenteeMailEntity) with its recipient, subject and text.
        /// </summary>
        public void SendAbsenteeMail(string subject, string description, int absenteeId, MailTo mailTo, AbsenteeEntity absentee, bool copyToHr, AbsenteeMailStateEnum state)
        {
            HRSession.Write(s =>
            {
                var employee = s.Get<EmployeeAllEntity>(absentee.EmployeeId);
                s.Save(new AbsenteeMailEntity
                {
                    Id = Leave.NextId<AbsenteeMailEntity>(s, "Id"),
                    AbsenteeId = absenteeId,
                    MailTo = mailTo,
                    ToEmployeeId = mailTo == MailTo.Employee ? absentee.EmployeeId : employee?.SupervisorId,
                    CopyToHr = copyToHr,
                    Subject = NLanguageResource.Translate(subject),
                    Body = description,
                    State = state,
                    SendDate = DateTime.Now
                });
            });
        }

        /// <summary>How many levels of employees are under the employee (0: nobody reports to them).</summary>
        public int GetDropdownMaxLevelByEmployee(int employeeId)
        {
            return HRSession.Run(s =>
            {
                var team = HRSession.Subordinates(s, employeeId, 0);
                return team.Count == 0 ? 0 : team.Values.Max();
            });
        }
    }
}
