/*
 * Contract for employee lookups and edits that does not build on IBaseBusiness. It covers an
 * existence check, position history, listings, summary and profile data, and the profile photo as
 * bytes. It also covers a create that returns the new employee id, an update, and team queries.
 * Paged reads take a FilterDTO and return IPagedResult, while several single reads return object.
 */
using ObreVio.Objects.Domain.B2E;
using Dorlevel.HR.DTO.Employee;
using System.Collections.Generic;
using ObreVio.Objects.UI;
using Dorlevel.HR.DTO.B2E;
using Dorlevel.HR.DTO.General;
using ObreVio.Objects.Domain.Employee;

namespace Dorlevel.HR.Business.Interfaces.Employee
{
    public interface IEmployeeBusiness
    {
        bool IsExists(int employeeId);
        IPagedResult<EmployeePositionHistoryDTO> GetPositionHistories(int employeeId, FilterDTO filter);
        object GetPositionHistoryByOrgHistoryId(int employeeId, int orgHistoryId, ExpandableFilterDTO p2);
        object GetByEmployeeId(int employeeId, ExpandableFilterDTO p1);
        IPagedResult<EmployeeApiDTO> GetEmployees(FilterDTO filter);
        IPagedResult<EmployeeFullNameDTO> GetEmployeeFullNameList(FilterDTO filter);
        object GetLogoPerson(int employeeId);
        IPagedResult<EmployeeApiDTO> GetEmployeesWithSearchText(FilterDTO filter);
        object GetEmployeeSummaryDisplayByEmployeeId(int employeeId);
        IPagedResult<B2EEmployeeSummaryDisplayDTO> GetEmployeeSummaryDisplay(FilterDTO filter, string text);
        byte[] GetProfilePhotoByEmployeeId(int employeeId);
        object GetEmployeeProfilePhotoByEmployeeId(int employeeId);
        /// <summary>
        /// The photo arrives as a byte array in p1, the same form GetProfilePhotoByEmployeeId
        /// returns.
        /// </summary>
        void UploadProfilePhotoByEmployeeId(int employeeId, byte[] p1);
        int CreateAndGetEmployeeId(EmployeeRootDTO employeeRoot);
        void UpdateEmployee(EmployeeRootDTO employeeRoot);
        /// <summary>
        /// Takes the logged-in employee's id and a separate employeeId, besides the filter and the
        /// search text.
        /// </summary>
        IPagedResult<EmployeePositionHistoryDTO> GetMyTeamList(int loginEmployeeId, FilterDTO filter, string text, int employeeId);
        IPagedResult<EmployeeDepartmentPositionDTO> GetMyTeamWithOrganizationalInfo(B2EEducationSubRequestFilterDTO filter, int employeeId);
        object GetEmployeeProfileCard(int employeeId);
        object GetEmployeePosition(int employeeId);
        IPagedResult<EmployeeCompetenceDTO> GetEmployeeCompetence(FilterDTO filter, int employeeId);
        object GetCompetence(int competenceId);
    }
}
