/*
 * Maps an HR department record to the SH DepartmentTemp type field by field. Manager.Transform
 * calls it through reflection.
 */
using IntegrationService.Model.HR;
using PostSharp.Patterns.Diagnostics;
using SafetyHealthIntegration;

namespace IntegrationService.Transformer
{
    [Log]
    public class DepartmentTransformer : ITransformer<DepartmentHRDTO, DepartmentTemp>
    {
        public virtual DepartmentTemp HRToSH(DepartmentHRDTO sourceDto)
        {
            // The values are copied as they are with no conversion, and unlike CompanyTransformer,
            // Code comes from the source's own Code.
            return new DepartmentTemp()
            {
                DepartmentId = sourceDto.DepartmentId,
                CompanyId = sourceDto.CompanyId,
                Name = sourceDto.Name,
                IsEHSDepartment = sourceDto.IsEHSDepartment,
                Code = sourceDto.Code,
                IsActive = sourceDto.IsActive
            };
        }
    }
}
