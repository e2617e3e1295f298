/*
 * Explicit ITransformerFactory implementation: Build can be called only through the interface and
 * returns a new ProfessionTransformer on each call, typed with ProfessionHRDTO as source and
 * PersonelJobTemp as target.
 */
using IntegrationService.Transformer;

namespace IntegrationService.Factory.Transformer
{
    public class ProfessionTransformerFactory : ITransformerFactory<ProfessionTransformer, Model.HR.ProfessionHRDTO, SafetyHealthIntegration.PersonelJobTemp>
    {
        ProfessionTransformer ITransformerFactory<ProfessionTransformer, Model.HR.ProfessionHRDTO, SafetyHealthIntegration.PersonelJobTemp>.Build()
        {
            return new ProfessionTransformer();
        }
    }
}
