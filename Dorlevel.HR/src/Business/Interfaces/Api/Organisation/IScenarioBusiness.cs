/*
 * Organisation chart calls: chart data for a filter and an employee, paged empty positions of the
 * active chart for a position code, position detail by incKeyNo, and a paged team search.
 */
using System.Collections.Generic;
using ObreVio.Objects.UI;
using Dorlevel.HR.DTO.General;
using ObreVio.Objects.Domain.Organization;

namespace Dorlevel.HR.Business.Interfaces.Api.Organisation
{
    public interface IScenarioBusiness
    {
        object GetChartData(OrgChartFilterDTO filter, int employeeId);
        IPagedResult<ScenarioItemDTO> GetEmptyPositionListByActiveChart(string positionCode, int p1, FilterDTO filter);
        PositionDetailDTO GetPositionDetail(int incKeyNo);
        IPagedResult<EmployeeCustomSearchDTO> GetMyTeam(MyTeamFilterDTO myTeamFilter, FilterDTO filter);
    }
}
