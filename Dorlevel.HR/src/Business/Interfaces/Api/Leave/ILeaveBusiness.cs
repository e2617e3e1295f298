/*
 * Leave calls for B2E. Paged leave lists come for an employee and for a team. Duration and
 * back-to-work date calculations share their inputs. State changes on an absence record cover
 * realisation, use, cancellation, confirmation, rejection and the removal of each. There are also
 * bulk operations, scheduler data and filter data. Nearly every state change takes a LeaveApiDTO,
 * and several also take a byEmployee flag.
 */
using System.Collections.Generic;
using System;
using Dorlevel.HR.Business.Absentee;
using Dorlevel.HR.DTO.Api.Leave;
using Dorlevel.HR.DTO.B2E;
using Dorlevel.HR.DTO.General;
using ObreVio.Objects.Domain.Absentee;
using ObreVio.Objects.UI.ViewData;
using ObreVio.Objects.UI;

namespace Dorlevel.HR.Business.Interfaces.Api.Leave
{
    public interface ILeaveBusiness
    {
        IPagedResult<LeaveDetailDTO> GetLeaveList(int employeeId, int typeId, FilterDTO filter, string state);
        /// <summary>
        /// The team list comes in four forms, with or without a leave state and with or without the
        /// WithoutOrgManLicense variant, and every form takes a level.
        /// </summary>
        IPagedResult<LeaveSubEmployeeDTO> GetTeamLeaveList(int employeeId, FilterDTO filter, int level);
        IPagedResult<LeaveSubEmployeeDTO> GetTeamLeaveListWithoutOrgManLicense(int employeeId, FilterDTO filter, int level);
        IPagedResult<LeaveSubEmployeeDTO> GetTeamLeaveListByLeaveState(int employeeId, FilterDTO filter, int leaveState, int level);
        IPagedResult<LeaveSubEmployeeDTO> GetTeamLeaveListByLeaveStateWithoutOrgManLicense(int employeeId, FilterDTO filter, int leaveState, int level);
        /// <summary>
        /// GetDuration and GetBacktoWorkDate take the same absence type, begin date, back-to-work
        /// date, employee and dayControl inputs; GetBacktoWorkDate also takes a duration and
        /// returns its date as a string rather than a DateTime.
        /// </summary>
        double GetDuration(int absenceTypeId, DateTime beginDate, DateTime backToWorkDate, int employeeId, bool dayControl);
        string GetBacktoWorkDate(int absenceTypeId, DateTime beginDate, DateTime backToWorkDate, double duration, int employeeId, bool dayControl);
        void UpdateRealisation(LeaveApiDTO model, bool byEmployee);
        void SaveAbsenteeAsUsedBySupervisor(LeaveApiDTO model);
        void RemoveRealisation(LeaveApiDTO model);
        void SaveAbsenteeAsUsed(LeaveApiDTO model);
        void RemoveCancellation(LeaveApiDTO model, bool byEmployee);
        void CancelAbsenteeRequest(LeaveApiDTO model, bool isUsedApproved, bool byEmployee);
        void ChangeAbsenteeRequestToAbsenteePlan(int absenteeRequestId);
        void ApproveRealisationConfirmation(LeaveApiDTO model);
        void AcceptAsSupervisor(LeaveApiDTO model);
        void ApproveCancellation(LeaveApiDTO model);
        void RejectRequestAsSupervisor(LeaveApiDTO model);
        void RemoveConfirmation(LeaveApiDTO model, bool hasApprovalProcessAbsenceRequest);
        void RemoveCancellationConfirmation(LeaveApiDTO model);
        void RemoveRejection(LeaveApiDTO model);
        /// <summary>
        /// operation is a plain string applied to every LeaveApiDTO in absenceList.
        /// </summary>
        void MultipleOperation(List<LeaveApiDTO> absenceList, string operation);
        /// <summary>
        /// employeeId is nullable here, unlike in the other calls, and level is a string; plan,
        /// request and real are separate flags.
        /// </summary>
        IList<LeavePlanSchedulerDTO> GetSchedulerDataByType(int? employeeId, int authenticatedEmployeeId, string departmentCode, string positionCode, bool searchPassive, string level, bool plan, bool request, bool real);
        IList<LeavePlanSchedulerDTO> GetSchedulerDataWithoutOrganizationManLicense(int employeeId);
        SchedulerFilterDTO GetSchedulerFilterData(int employeeId);
        MyTeamAbsenteesFilterDTO GetMyTeamAbsenteesFilterData(int employeeId);
        MyTeamAbsenteeRequestFilterDTO GetMyTeamAbsenteeRequestFilterData(int employeeId);
        B2ELeaveViewData GetB2EViewData(int employeeId);
    }
}
