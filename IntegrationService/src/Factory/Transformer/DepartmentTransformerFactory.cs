/*
 * Explicit ITransformerFactory implementation: Build can be called only through the interface and
 * returns a new DepartmentTransformer, typed with DepartmentHRDTO as source and DepartmentTemp as
 * target.
 */
using IntegrationService.Transformer;

namespace IntegrationService.Factory.Transformer
{
    public class DepartmentTransformerFactory : ITransformerFactory<DepartmentTransformer, Model.HR.DepartmentHRDTO, SafetyHealthIntegration.DepartmentTemp>
    {
        DepartmentTransformer ITransformerFactory<DepartmentTransformer, Model.HR.DepartmentHRDTO, SafetyHealthIntegration.DepartmentTemp>.Build()
        {
            return new DepartmentTransformer();
        }
    }
}
