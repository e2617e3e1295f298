/*
 * Maps one row of the TRANSFORMCHANGE table, a queue of pending changes that TransformChangeDAO
 * reads oldest first, with an explicit column name for each property.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;

namespace IntegrationService.DAO.Entity
{
    [Table("TRANSFORMCHANGE")]
    public class TransformChangeEntity : NEntity
	{
		[Column("ID")]
		public Guid Id { get; set; }

		[Column("SOURCEFKID")]
		public string SourceFkId { get; set; }

		[Column("SOURCEFKNAME")]
		public string SourceFkName { get; set; }

		[Column("TARGETFKID")]
		public string TargetFkId { get; set; }

		[Column("TARGETFKNAME")]
		public string TargetFkName { get; set; }

		[Column("COMPANYID")]
		public Int16? CompanyId { get; set; }

		[Column("ENTITYNAME")]
		public string EntityName { get; set; }

		[Column("OPERATIONTYPE")]
		public string OperationType { get; set; }

		[Column("LOADTYPE")]
		public string LoadType { get; set; }

		/// <summary>
		/// GetNext orders pending rows by this value, oldest first.
		/// </summary>
		[Column("INSERTDATE")]
		public DateTime InsertDate { get; set; }

		[Column("SOURCETYPEID")]
		public Int16 SourceTypeId { get; set; }

		[Column("TARGETTYPEID")]
		public Int16 TargetTypeId { get; set; }

        /// <summary>
        /// Null means the row is still pending; MarkAsRead sets it only while it is null.
        /// </summary>
        [Column("RESULTCODE")]
        public string ResultCode { get; set; }


        [Column("ERRORTEXT")]
        public string ErrorText { get; set; }
    }
}
