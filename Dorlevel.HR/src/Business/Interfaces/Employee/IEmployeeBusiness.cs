using Dorlevel.HR.DTO.B2E;
using Dorlevel.HR.DTO.General;
using ObreVio.Objects.Domain.Employee;

namespace Dorlevel.HR.Business.Interfaces.Employee
{
    public interface IEmployeeBusiness
    {
        bool IsExists(int employeeId);
        object GetPositionHistories(int employeeId, FilterDTO filter);
        object GetPositionHistoryByOrgHistoryId(int employeeId, int orgHistoryId, ExpandableFilterDTO p2);
        object GetByEmployeeId(int employeeId, ExpandableFilterDTO p1);
        object GetEmployees(FilterDTO filter);
        object GetEmployeeFullNameList(FilterDTO filter);
        object GetLogoPerson(object employeeId);
        object GetEmployeesWithSearchText(FilterDTO filter);
        object GetEmployeeSummaryDisplayByEmployeeId(int employeeId);
        object GetEmployeeSummaryDisplay(FilterDTO filter, string text);
        object GetProfilePhotoByEmployeeId(int employeeId);
        object GetEmployeeProfilePhotoByEmployeeId(object employeeId);
        void UploadProfilePhotoByEmployeeId(object employeeId, byte[] p1);
        int CreateAndGetEmployeeId(EmployeeRootDTO employeeRoot);
        void UpdateEmployee(EmployeeRootDTO employeeRoot);
        object GetMyTeamList(object loginEmployeeId, FilterDTO filter, string text, int employeeId);
        object GetMyTeamWithOrganizationalInfo(B2EEducationSubRequestFilterDTO filter, object employeeId);
        object GetEmployeeProfileCard(int employeeId);
        object GetEmployeePosition(int employeeId);
        object GetEmployeeCompetence(FilterDTO filter, object employeeId);
        object GetCompetence(int competenceId);
    }
}
