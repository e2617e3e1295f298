/*
 * Explicit ITransformerFactory implementation: Build can be called only through the interface and
 * returns a new LocationTransformer, typed with LocationHRDTO as source and LocationTemp as
 * target.
 */
using IntegrationService.Transformer;

namespace IntegrationService.Factory.Transformer
{
    public class LocationTransformerFactory : ITransformerFactory<LocationTransformer, Model.HR.LocationHRDTO, SafetyHealthIntegration.LocationTemp>
    {
        LocationTransformer ITransformerFactory<LocationTransformer, Model.HR.LocationHRDTO, SafetyHealthIntegration.LocationTemp>.Build()
        {
            return new LocationTransformer();
        }
    }
}
