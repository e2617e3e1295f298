/*
 * Copies a change history record between TransformChangeHistoryEntity and
 * TransformChangeHistoryDTO in both directions, field for field. The two directions differ only in
 * LoadType: it is passed through ToString on the way to the entity, whose LOADTYPE column is a
 * string, and assigned directly on the way back. Id and OperationDate are copied faithfully, but
 * TransformChangeHistoryDAO.Insert replaces both before saving, so values set on the DTO for them
 * never reach a newly inserted row.
 */
using IntegrationService.DAO.Entity;
using IntegrationService.Model;

namespace IntegrationService.Business.Mapper
{
    public class TransformChangeHistoryMapper 
    {
        /// <summary>
        /// Carries the request and response XML and the result status, code and text unchanged, so
        /// the DTO holds the whole record.
        /// </summary>
        public TransformChangeHistoryDTO EntityToDto(TransformChangeHistoryEntity entity)
        {
            TransformChangeHistoryDTO dto = new TransformChangeHistoryDTO()
            {
                Id = entity.Id,
                SourceFkId = entity.SourceFkId,
                SourceFkName = entity.SourceFkName,
                TargetFkId = entity.TargetFkId,
                TargetFkName = entity.TargetFkName,
                CompanyId = entity.CompanyId,
                EntityName = entity.EntityName,
                OperationType = entity.OperationType,
                LoadType = entity.LoadType,
                InsertDate = entity.InsertDate,
                OperationDate = entity.OperationDate,
                SourceTypeId = entity.SourceTypeId,
                TargetTypeId = entity.TargetTypeId,
                ResultStatus = entity.ResultStatus,
                ResultCode = entity.ResultCode,
                ResultText = entity.ResultText,
                RequestXml = entity.RequestXml,
                ResponseXml = entity.ResponseXml

            };
            return dto;
        }          

        public TransformChangeHistoryEntity DtoToEntity(TransformChangeHistoryDTO transformChangeHistoryDto)
        {
            // The assignment order differs from EntityToDto, but the field set is the same
            // eighteen properties.
            TransformChangeHistoryEntity entity = new TransformChangeHistoryEntity
            {
                Id = transformChangeHistoryDto.Id,
                SourceFkId = transformChangeHistoryDto.SourceFkId,
                SourceFkName = transformChangeHistoryDto.SourceFkName,
                TargetFkId = transformChangeHistoryDto.TargetFkId,
                TargetFkName = transformChangeHistoryDto.TargetFkName,
                CompanyId = transformChangeHistoryDto.CompanyId,
                EntityName = transformChangeHistoryDto.EntityName,
                OperationType = transformChangeHistoryDto.OperationType,
                OperationDate = transformChangeHistoryDto.OperationDate,
                LoadType = transformChangeHistoryDto.LoadType.ToString(),
                InsertDate = transformChangeHistoryDto.InsertDate,
                SourceTypeId = transformChangeHistoryDto.SourceTypeId,
                TargetTypeId = transformChangeHistoryDto.TargetTypeId,
                ResultStatus = transformChangeHistoryDto.ResultStatus,
                ResultCode = transformChangeHistoryDto.ResultCode,
                ResultText = transformChangeHistoryDto.ResultText, 
                RequestXml = transformChangeHistoryDto.RequestXml,
                ResponseXml = transformChangeHistoryDto.ResponseXml
            };
            return entity;
        }
    }
}
