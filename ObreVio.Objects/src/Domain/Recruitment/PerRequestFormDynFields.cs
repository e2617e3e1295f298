/*
 * Holds a personnel request id together with its insert and update stamps. EID returns the id as a
 * string, so PerRequestId 42 gives "42".
 */
using System;

namespace ObreVio.Objects.Domain.Recruitment
{
    public class PerRequestFormDynFields
    {
        public virtual int PerRequestId { get; set; }

        public string EID
        {
            get { return PerRequestId.ToString(); }
        }

        public virtual string InsertedBy { get; set; }
        public virtual DateTime? InsertDate { get; set; }
        public virtual string UpdatedBy { get; set; }
        public virtual DateTime? UpdateDate { get; set; }
        public virtual bool NoAutoStamp { get; set; }
    }
}
