/*
 * Converts an HR-side PositionHRDTO into the safety-health PersonelTitleTemp, the type
 * PositionSHService sends. It copies id, name, company, active flag, explanation and code
 * unchanged.
 */
using PostSharp.Aspects;
using PostSharp.Serialization;
using IntegrationService.Aspect;
using System.Web;
using IntegrationService.Model.HR;
using IntegrationService.DataAccess.Entity;

namespace IntegrationService.Transformer
{
    public class PositionTransformer : ITransformer<PositionHRDTO, SafetyHealthIntegration.PersonelTitleTemp>
    {
        /// <summary>
        /// Virtual and marked with the PostSharp TransformerAspect; a null sourceDto throws at the
        /// first property read.
        /// </summary>
        [TransformerAspect]
        public virtual SafetyHealthIntegration.PersonelTitleTemp HRToSH(PositionHRDTO sourceDto)
        {
            var definition = new SafetyHealthIntegration.PersonelTitleTemp();
            definition.PersonelTitleId = sourceDto.PersonelTitleId;
            definition.Name = sourceDto.Name;
            definition.CompanyId = sourceDto.CompanyId;
            definition.IsActive = sourceDto.IsActive;
            definition.Explanation = sourceDto.Explanation;
            definition.Code = sourceDto.Code;
            return definition;
        }
    }
}
