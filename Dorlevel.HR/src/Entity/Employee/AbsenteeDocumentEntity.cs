/*
 * Holds one file attached to an absence, with its content bytes and dates; the members are virtual
 * so NHibernate can proxy the class.
 */
using System;

namespace Dorlevel.HR.Entity.Employee
{
    /// <summary>A document (file) attached to an absence.</summary>
    public class AbsenteeDocumentEntity
    {
        public virtual int DocumentId { get; set; }
        public virtual int AbsenteeId { get; set; }
        public virtual string FileName { get; set; }
        public virtual string FileType { get; set; }
        public virtual string Description { get; set; }
        /// <summary>
        /// ContentLength is set separately, and nothing here keeps it equal to Content.Length.
        /// </summary>
        public virtual int ContentLength { get; set; }
        public virtual byte[] Content { get; set; }
        public virtual DateTime? DocumentDate { get; set; }
        public virtual DateTime? InsertDate { get; set; }
    }
}
