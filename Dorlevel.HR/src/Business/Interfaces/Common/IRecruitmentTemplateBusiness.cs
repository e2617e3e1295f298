/*
 * Business contract for PerRequestTemplateDTO records keyed by int, adding a template lookup
 * driven by a FilterDTO.
 */
using Dorlevel.HR.DTO.General;

namespace Dorlevel.HR.Business.Interfaces.Common
{
    public interface IRecruitmentTemplateBusiness : IBaseBusiness<PerRequestTemplateDTO, int>
    {
        PerRequestTemplateDTO GetValidTemplateIfExist(FilterDTO filter);
    }
}
