/*
 * Explicit ITransformerFactory implementation: Build can be called only through the interface and
 * returns a new CompanyTransformer, typed with CompanyHRDTO as source and CompanyTemp as target.
 */
using IntegrationService.Transformer;

namespace IntegrationService.Factory.Transformer
{
    public class CompanyTransformerFactory : ITransformerFactory<CompanyTransformer, Model.HR.CompanyHRDTO, SafetyHealthIntegration.CompanyTemp>
    {
        CompanyTransformer ITransformerFactory<CompanyTransformer, Model.HR.CompanyHRDTO, SafetyHealthIntegration.CompanyTemp>.Build()
        {
            return new CompanyTransformer();
        }
    }
}
