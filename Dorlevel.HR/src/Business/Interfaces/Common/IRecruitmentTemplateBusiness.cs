using Dorlevel.HR.DTO.General;

namespace Dorlevel.HR.Business.Interfaces.Common
{
    public interface IRecruitmentTemplateBusiness
    {
        object GetValidTemplateIfExist(FilterDTO filter);
    }
}
