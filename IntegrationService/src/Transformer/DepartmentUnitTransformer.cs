/*
 * Converts an HR-side DepartmentUnitHRDTO into a new safety-health DepartmentUnitTemp by copying
 * id, company, name, EHS flag, code and active flag field by field.
 */
using PostSharp.Aspects;
using PostSharp.Serialization;
using IntegrationService.Aspect;
using System.Web;
using IntegrationService.Model.HR;
using IntegrationService.DataAccess.Entity;

namespace IntegrationService.Transformer
{
    public class DepartmentUnitTransformer : ITransformer<DepartmentUnitHRDTO, SafetyHealthIntegration.DepartmentUnitTemp>
    {
        /// <summary>
        /// HRToSH is virtual and carries the PostSharp TransformerAspect; a null sourceDto throws a
        /// NullReferenceException at the first property read.
        /// </summary>
        [TransformerAspect]
        public virtual SafetyHealthIntegration.DepartmentUnitTemp HRToSH(DepartmentUnitHRDTO sourceDto)
        {
            var definition = new SafetyHealthIntegration.DepartmentUnitTemp();
            definition.DepartmentUnitId = sourceDto.DepartmentUnitId;
            definition.CompanyId = sourceDto.CompanyId;
            definition.Name = sourceDto.Name;
            definition.IsEHSUnit = sourceDto.IsEHSUnit;
            definition.Code = sourceDto.Code;
            definition.IsActive = sourceDto.IsActive;
            return definition;
        }
    }
}
