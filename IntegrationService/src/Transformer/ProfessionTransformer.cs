/*
 * Converts an HR-side ProfessionHRDTO into a new safety-health PersonelJobTemp, copying only its
 * id, name and active flag.
 */
using PostSharp.Aspects;
using PostSharp.Serialization;
using IntegrationService.Aspect;
using IntegrationService.Model.HR;

namespace IntegrationService.Transformer
{
    public class ProfessionTransformer : ITransformer<ProfessionHRDTO, SafetyHealthIntegration.PersonelJobTemp>
    {
        /// <summary>
        /// Virtual and marked with the PostSharp TransformerAspect; a null sourceDto throws at the
        /// first read.
        /// </summary>
        [TransformerAspect]
        public virtual SafetyHealthIntegration.PersonelJobTemp HRToSH(ProfessionHRDTO sourceDto)
        {
            var definition = new SafetyHealthIntegration.PersonelJobTemp();
            definition.PersonelJobId = sourceDto.PersonelJobId;
            definition.Name = sourceDto.Name;
            definition.IsActive = sourceDto.IsActive;
            return definition;
        }
    }
}
