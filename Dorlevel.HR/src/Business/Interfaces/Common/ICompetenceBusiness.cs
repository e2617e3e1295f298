using Dorlevel.HR.Business.Interfaces;
using Dorlevel.HR.DTO.General;
using ObreVio.Objects.Domain.Organization;

namespace Dorlevel.HR.Business.Interfaces.Common
{
    public interface ICompetenceBusiness : IBaseBusiness<CompetenceDTO, int>
    {
        object GetByQuality(int qualityCode, int code, ExpandableFilterDTO p2);
        bool IsExistsByQuality(int qualityCode, int code);
    }
}
