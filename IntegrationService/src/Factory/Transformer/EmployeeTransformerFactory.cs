/*
 * Explicit ITransformerFactory implementation: Build can be called only through the interface and
 * returns a new EmployeeTransformer, typed with EmployeeHRDTO as source and PersonelTemp as
 * target.
 */
using IntegrationService.Transformer;

namespace IntegrationService.Factory.Transformer
{
    public class EmployeeTransformerFactory : ITransformerFactory<EmployeeTransformer, Model.HR.EmployeeHRDTO, SafetyHealthIntegration.PersonelTemp>
    {
        EmployeeTransformer ITransformerFactory<EmployeeTransformer, Model.HR.EmployeeHRDTO, SafetyHealthIntegration.PersonelTemp>.Build()
        {
            return new EmployeeTransformer();
        }
    }
}
