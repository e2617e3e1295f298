/*
 * Builds a TransformChangeHistoryDTO from a TransformChangeDTO. It copies the source and target
 * keys, entity, operation, load type and result code, and stamps the time the record is built.
 */
using System;
using PostSharp.Aspects;
using PostSharp.Serialization;
using IntegrationService.Aspect;
using System.Web;
using System.Xml.Serialization;
using IntegrationService.Model;

namespace IntegrationService.Transformer
{
    public class TransformChangeHistoryTransformer : ITransformer<TransformChangeDTO, TransformChangeHistoryDTO>
    {
        /// <summary>
        /// Unlike the HR-to-SH transformers, this method is not virtual and carries no
        /// TransformerAspect.
        /// </summary>
        public TransformChangeHistoryDTO HRToSH(TransformChangeDTO sourceDto)
        {
            var definition = new TransformChangeHistoryDTO();
            definition.SourceFkId = sourceDto.SourceFkId;
            definition.SourceFkName = sourceDto.SourceFkName;
            definition.TargetFkId = sourceDto.TargetFkId;
            definition.TargetFkName = sourceDto.TargetFkName;
            definition.EntityName = sourceDto.EntityName;
            definition.OperationType = sourceDto.OperationType;
            definition.LoadType = sourceDto.LoadType;
            definition.InsertDate = sourceDto.InsertDate;
            // OperationDate is the local DateTime.Now at the moment of transformation, while
            // InsertDate keeps the source's value, so the two can differ.
            definition.OperationDate = DateTime.Now;
            definition.SourceTypeId = sourceDto.SourceTypeId;
            definition.TargetTypeId = sourceDto.TargetTypeId;
            definition.ResultCode = sourceDto.ResultCode;
            return definition;
        }
    }
}
