/*
 * Explicit ITransformerFactory implementation: Build can be called only through the interface and
 * returns a new PositionTransformer, typed with PositionHRDTO as source and PersonelTitleTemp as
 * target.
 */
using IntegrationService.Transformer;

namespace IntegrationService.Factory.Transformer
{
    public class PositionTransformerFactory : ITransformerFactory<PositionTransformer, Model.HR.PositionHRDTO, SafetyHealthIntegration.PersonelTitleTemp>
    {
        PositionTransformer ITransformerFactory<PositionTransformer, Model.HR.PositionHRDTO, SafetyHealthIntegration.PersonelTitleTemp>.Build()
        {
            return new PositionTransformer();
        }
    }
}
