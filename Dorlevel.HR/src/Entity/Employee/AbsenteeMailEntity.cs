using System;
using Dorlevel.HR.DTO.Enums.Approval;
using Dorlevel.HR.Entity.Enums.Common;

namespace Dorlevel.HR.Entity.Employee
{
    /// <summary>An absence mail as it was sent: to whom (the employee or their supervisor), the subject and the text.</summary>
    public class AbsenteeMailEntity
    {
        public virtual int Id { get; set; }
        public virtual int AbsenteeId { get; set; }
        public virtual MailTo MailTo { get; set; }
        public virtual int? ToEmployeeId { get; set; }
        public virtual bool CopyToHr { get; set; }
        public virtual string Subject { get; set; }
        public virtual string Body { get; set; }
        public virtual AbsenteeMailStateEnum State { get; set; }
        public virtual DateTime SendDate { get; set; }
    }
}
