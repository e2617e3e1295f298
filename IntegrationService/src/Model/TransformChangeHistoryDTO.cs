/*
 * Carries the same source, target, entity and type fields as TransformChangeDTO, and adds an
 * operation date, a result status, code and text, and the request and response XML as strings.
 */
using System;

namespace IntegrationService.Model
{
    public class TransformChangeHistoryDTO : IDTO
    {
        public Guid Id { get; set; }
        public string SourceFkId { get; set; }
        public string SourceFkName { get; set; }
        public string TargetFkId { get; set; }
        public string TargetFkName { get; set; }
        public Int16? CompanyId { get; set; }
        public string EntityName { get; set; }
        public string OperationType { get; set; }
        public string LoadType { get; set; }
        public DateTime InsertDate { get; set; }
        /// <summary>
        /// Non-nullable like InsertDate, so an unset value reads as DateTime.MinValue.
        /// </summary>
        public DateTime OperationDate { get; set; }
        public Int16 SourceTypeId { get; set; }
        public Int16 TargetTypeId { get; set; }
        public string ResultStatus { get; set; }
        public string ResultCode { get; set; }
        public string ResultText { get; set; }
        /// <summary>
        /// RequestXml and ResponseXml hold XML text as plain strings, with no parsing on this type.
        /// </summary>
        public string RequestXml { get; set; }
        public string ResponseXml { get; set; }
    }
}
