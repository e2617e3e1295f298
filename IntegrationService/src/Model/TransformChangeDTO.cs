/*
 * Describes one change record linking a source and a target by id and name, with entity, operation
 * and load types plus a result code and error text.
 */
using System;

namespace IntegrationService.Model
{
    public class TransformChangeDTO: IDTO
    {
        public Guid Id { get; set; }
        public string SourceFkId { get; set; }
        public string SourceFkName { get; set; }
        public string TargetFkId { get; set; }
        public string TargetFkName { get; set; }
        /// <summary>
        /// A nullable Int16, while the HR DTOs keep CompanyId as a string.
        /// </summary>
        public Int16? CompanyId { get; set; }
        public string EntityName { get; set; }
        public string OperationType { get; set; }
        public string LoadType { get; set; }
        public DateTime InsertDate { get; set; }
        public Int16 SourceTypeId { get; set; }
        public Int16 TargetTypeId { get; set; }
        /// <summary>
        /// Besides Id, the only field that TransformChangeService.MarkAsRead hands to the DAO.
        /// </summary>
        public string ResultCode { get; set; }
        public string ErrorText { get; set; }
    }
}
