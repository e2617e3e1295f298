/*
 * Competence operations on CompetenceDTO with int keys, plus a read and an existence check that
 * take a quality code together with the competence code.
 */
using Dorlevel.HR.Business.Interfaces;
using Dorlevel.HR.DTO.General;
using ObreVio.Objects.Domain.Organization;

namespace Dorlevel.HR.Business.Interfaces.Common
{
    public interface ICompetenceBusiness : IBaseBusiness<CompetenceDTO, int>
    {
        CompetenceDTO GetByQuality(int qualityCode, int code, ExpandableFilterDTO filter);
        bool IsExistsByQuality(int qualityCode, int code);
    }
}
