using Dorlevel.HR.Business.Interfaces;
using ObreVio.Objects.Domain.Organization;

namespace Dorlevel.HR.Business.Interfaces.Common
{
    public interface IQualityBusiness : IBaseBusiness<QualityDTO, int>
    {
        QualityDTO GetById(int qualityCode);
        object GetQualityConditionList();
        object GetQualitySubconditionList(string qualityCode);
    }
}
