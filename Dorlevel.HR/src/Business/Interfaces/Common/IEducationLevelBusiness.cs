using Dorlevel.HR.Business.Interfaces;
using Dorlevel.HR.DTO.General;

namespace Dorlevel.HR.Business.Interfaces.Common
{
    public interface IEducationLevelBusiness : IBaseBusiness<object, object>  /*CHECK*/
    {
        object GetPageOf(FilterDTO filter);
    }
}
