/*
 * Maps one row of the TRANSFORMCHANGEHISTORY table. It holds the change fields of TRANSFORMCHANGE
 * plus when the change was processed, its result status and text, and the request and response
 * XML, in place of a single ErrorText.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;

namespace IntegrationService.DAO.Entity
{
    [Table("TRANSFORMCHANGEHISTORY")]
    public class TransformChangeHistoryEntity : NEntity
	{
		/// <summary>
		/// TransformChangeHistoryDAO.Insert overwrites this with a new Guid.
		/// </summary>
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

		[Column("INSERTDATE")]
		public DateTime InsertDate { get; set; }

		/// <summary>
		/// TransformChangeHistoryDAO.Insert sets this to local time, whatever the caller put here.
		/// </summary>
		[Column("OPERATIONDATE")]
		public DateTime OperationDate { get; set; }

		[Column("SOURCETYPEID")]
		public Int16 SourceTypeId { get; set; }

		[Column("TARGETTYPEID")]
		public Int16 TargetTypeId { get; set; }

		[Column("RESULTCODE")]
		public string ResultCode { get; set; }

		[Column("RESULTSTATUS")]
		public string ResultStatus { get; set; }

		[Column("RESULTTEXT")]
		public string ResultText { get; set; }

		/// <summary>
		/// Stored as a string, with no length or format checks here.
		/// </summary>
		[Column("REQUESTXML")]
		public string RequestXml { get; set; }

		[Column("RESPONSEXML")]
		public string ResponseXml { get; set; }
	}
}
