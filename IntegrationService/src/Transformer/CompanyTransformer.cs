/*
 * Maps an HR company record to the SH CompanyTemp type. Manager.Transform calls HRToSH through
 * reflection.
 */
using IntegrationService.Model.HR;
using PostSharp.Patterns.Diagnostics;
using SafetyHealthIntegration;

namespace IntegrationService.Transformer
{
    [Log]
    public class CompanyTransformer : ITransformer<CompanyHRDTO, CompanyTemp>
    {
        public virtual CompanyTemp HRToSH(CompanyHRDTO sourceDto)
        {
            // The HR company id is sent in string form as both CompanyId and Code.
            return new CompanyTemp()
            {
                CompanyId = sourceDto.CompanyId.ToString(),
                Name = sourceDto.Name,
                Code = sourceDto.CompanyId.ToString(),
                IsActive = sourceDto.IsActive
            };
        }
    }
}
