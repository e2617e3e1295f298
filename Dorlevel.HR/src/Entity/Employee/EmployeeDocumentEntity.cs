/*
 * Holds one document from an employee's file with its content bytes. Unlike the absence document,
 * its members are not virtual, so NHibernate cannot proxy it.
 */
using System;

namespace Dorlevel.HR.Entity.Employee
{
    /// <summary>A document of an employee's file, with its content.</summary>
    public class EmployeeDocumentEntity
    {
        public int Id { get; set; }
        public int EmployeeId { get; set; }
        /// <summary>
        /// Id and DocumentId are two separate numbers.
        /// </summary>
        public int DocumentId { get; set; }
        public int? DocumentGroupId { get; set; }
        public string FileName { get; set; }
        public string FileType { get; set; }
        public string Description { get; set; }
        public byte InternalStorageType { get; set; }
        public byte[] Content { get; set; }
        public int InternalApprovalStatus { get; set; }
        public DateTime? ValidityDate { get; set; }
        public DateTime? InsertDate { get; set; }
    }
}
