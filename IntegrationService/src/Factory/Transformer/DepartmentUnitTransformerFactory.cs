/*
 * Explicit ITransformerFactory implementation: Build can be called only through the interface and
 * returns a new DepartmentUnitTransformer on each call, typed with DepartmentUnitHRDTO as source
 * and DepartmentUnitTemp as target.
 */
using IntegrationService.Transformer;

namespace IntegrationService.Factory.Transformer
{
    public class DepartmentUnitTransformerFactory : ITransformerFactory<DepartmentUnitTransformer, Model.HR.DepartmentUnitHRDTO, SafetyHealthIntegration.DepartmentUnitTemp>
    {
        DepartmentUnitTransformer ITransformerFactory<DepartmentUnitTransformer, Model.HR.DepartmentUnitHRDTO, SafetyHealthIntegration.DepartmentUnitTemp>.Build()
        {
            return new DepartmentUnitTransformer();
        }
    }
}
