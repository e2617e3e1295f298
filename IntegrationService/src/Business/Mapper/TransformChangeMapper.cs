/*
 * Copies a pending change record between TransformChangeEntity and TransformChangeDTO in both
 * directions, field for field, with LoadType assigned directly both ways, unlike the history
 * mapper. The record has fourteen fields: it has no OperationDate, and a single ErrorText stands
 * in place of the history record's result status, result text and XML.
 */
using IntegrationService.DAO.Entity;
using IntegrationService.Model;

namespace IntegrationService.Business.Mapper
{
    public class TransformChangeMapper
    {
        /// <summary>
        /// ResultCode is copied as is, including null, which TransformChangeDAO treats as a row
        /// still waiting to be handled.
        /// </summary>
        public TransformChangeDTO EntityToDto(TransformChangeEntity entity)
        {
            TransformChangeDTO dto = new TransformChangeDTO()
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
                SourceTypeId = entity.SourceTypeId,
                TargetTypeId = entity.TargetTypeId,
                ResultCode = entity.ResultCode,
                ErrorText = entity.ErrorText
            };
            return dto;
        }      

        /// <summary>
        /// The returned entity is detached; TransformChangeDAO.Update or Insert attaches it in
        /// their own context.
        /// </summary>
        public TransformChangeEntity DtoToEntity(TransformChangeDTO dto)
        {
            TransformChangeEntity entity = new TransformChangeEntity
            {
                Id = dto.Id,
                SourceFkId = dto.SourceFkId,
                SourceFkName = dto.SourceFkName,
                TargetFkId = dto.TargetFkId,
                TargetFkName = dto.TargetFkName,
                CompanyId = dto.CompanyId,
                EntityName = dto.EntityName,
                OperationType = dto.OperationType,
                LoadType = dto.LoadType,
                InsertDate = dto.InsertDate,
                SourceTypeId = dto.SourceTypeId,
                TargetTypeId = dto.TargetTypeId,
                ResultCode = dto.ResultCode,
                ErrorText = dto.ErrorText
            };
            return entity;
        }
    }
}
