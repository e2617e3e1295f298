using Dorlevel.HR.DTO.General;
using ObreVio.Objects.Domain.Organization;

namespace Dorlevel.HR.Business.Interfaces.Api.Organisation
{
    public interface IScenarioBusiness
    {
        object GetChartData(OrgChartFilterDTO filter, object employeeId);
        object GetEmptyPositionListByActiveChart(string positionCode, int p1, FilterDTO filter);
        PositionDetailDTO GetPositionDetail(int incKeyNo);
        object GetMyTeam(MyTeamFilterDTO myTeamFilter, FilterDTO filter);
    }
}
