/*
 * Declares the leave contract, built on IBusinessAdapter, for absence requests and absence plans.
 * Its reads return lists, paged results or single DTOs, keyed by employee id or record id. Its
 * writes take a LeaveApiDTO or an AbsenteePlanDTO, and most of them return void. Team lists and
 * scheduler data come in pairs, one of which carries WithoutOrgManLicense in its name, while
 * GetMyTeamRemainingLeaves takes the license as a bool instead.
 */
using System;
using System.Collections.Generic;
using Dorlevel.HR.DTO.Absentee;
using Dorlevel.HR.DTO.Api.B2E.ViewData;
using Dorlevel.HR.DTO.Api.Leave;
using Dorlevel.HR.DTO.B2E;
using Dorlevel.HR.DTO.General;
using ObreVio.Objects.Domain.Absentee;
using ObreVio.Objects.UI;
using ObreVio.Objects.UI.ViewData;

namespace Dorlevel.HR.Business.Adapters.Absence
{
    public interface ILeaveBusinessAdapter : IBusinessAdapter
    {
        List<LeaveDTO> GetUsedLeaves(int employeeId, int typeId, DateTime beginDate, DateTime endDate);
        /// <summary>
        /// state defaults to null, so a caller that leaves it out passes no state value.
        /// </summary>
        IPagedResult<LeaveDetailDTO> GetLeaveList(int employeeId, int typeId, FilterDTO filter, string state = null);
        IPagedResult<LeaveSubEmployeeDTO> GetTeamLeaveList(int employeeId, FilterDTO filter, int level);
        IPagedResult<LeaveSubEmployeeDTO> GetTeamLeaveListWithoutOrgManLicense(int employeeId, FilterDTO filter, int level);
        /// <summary>
        /// leaveState and level are plain ints here, so callers pass raw numbers rather than an
        /// enum.
        /// </summary>
        IPagedResult<LeaveSubEmployeeDTO> GetTeamLeaveListByLeaveState(int employeeId, FilterDTO filter, int leaveState, int level);
        IPagedResult<LeaveSubEmployeeDTO> GetTeamLeaveListByLeaveStateWithoutOrgManLicense(int employeeId, FilterDTO filter, int leaveState, int level);
        LeaveSummaryDTO GetLeaveSummary(int employeeId);
        List<EarnedLeaveSummaryDTO> GetEarnedLeaveSummaryList(int employeeId);
        MyTeamRemainingLeaveRootDTO GetMyTeamRemainingLeaves(int employeeId, bool hasOrganizationLicense);
        List<B2ECalculatedAbsenteeDTO> GetTeamRemainingLeavesByFilter(FilterDTO filter);
        LeaveApiDTO GetById(int id);
        LeaveApiDTO GetAbsenteePlanById(int absenteePlanId);
        /// <summary>
        /// dayControl is a nullable bool that defaults to false, so omitting it passes false,
        /// though a caller may still pass null explicitly; GetBacktoWorkDate below requires a plain
        /// bool.
        /// </summary>
        double GetDuration(int absenceTypeId, DateTime beginDate, DateTime backToWorkDate, int employeeId, bool? dayControl = false);
        /// <summary>
        /// Takes both a back-to-work date and a duration, and returns the date as a string rather
        /// than a DateTime.
        /// </summary>
        string GetBacktoWorkDate(int absenceTypeId, DateTime beginDate, DateTime backToWorkDate, double duration, int employeeId, bool dayControl);
        /// <summary>
        /// Validation outcomes come back as a string, not as a bool or an exception; ValidatePlan
        /// does the same for plans.
        /// </summary>
        string ValidateAbsence(LeaveApiDTO model);
        string ValidatePlan(AbsenteePlanDTO model);
        /// <summary>
        /// Returns an int, and fromSupervisor defaults to false when omitted.
        /// </summary>
        int Insert(LeaveApiDTO model, bool fromSupervisor = false);
        void InsertPlan(AbsenteePlanDTO model, bool isB2E);
        void AddAbsenteeRequestFromAbsenteePlan(LeaveApiDTO absenteeRequest, int absenteePlanId);
        void Update(LeaveApiDTO model);
        /// <summary>
        /// Returns a string, whereas DeleteAbsenteePlanById returns nothing.
        /// </summary>
        string Delete(int id);
        void DeleteAbsenteePlanById(int absenteePlanId);
        /// <summary>
        /// byEmployee defaults to true here and on the next two methods, so leaving it out passes
        /// true.
        /// </summary>
        void CancelAbsenteeRequest(LeaveApiDTO model, bool isUsedApproved, bool byEmployee = true);
        void UpdateRealisation(LeaveApiDTO model, bool byEmployee = true);
        void RemoveCancellation(LeaveApiDTO model, bool byEmployee = true);
        void SaveAbsenteeAsUsed(LeaveApiDTO model);
        void SaveAbsenteeAsUsedBySupervisor(LeaveApiDTO model);
        void RemoveRealisation(LeaveApiDTO model);
        void ApproveRealisationConfirmation(LeaveApiDTO model);
        void AcceptAsSupervisor(LeaveApiDTO model);
        void ApproveCancellation(LeaveApiDTO model);
        void RejectRequestAsSupervisor(LeaveApiDTO model);
        void RemoveConfirmation(LeaveApiDTO model, bool hasApprovalProcessAbsenceRequest);
        void RemoveCancellationConfirmation(LeaveApiDTO model);
        void RemoveRejection(LeaveApiDTO model);
        bool IsAbsenteeComesFromAbsenteePlan(int absenteeId);
        void ChangeAbsenteeRequestToAbsenteePlan(int absenteeRequestId);
        /// <summary>
        /// The operation is chosen by a free-form string, not an enum.
        /// </summary>
        void MultipleOperation(List<LeaveApiDTO> absenceList, string operation);
        /// <summary>
        /// level is a string here, while the team list methods take an int level.
        /// </summary>
        IList<LeavePlanSchedulerDTO> GetSchedulerDataByType(int? employeeId, int authenticatedEmployeeId, string departmentCode, string positionCode, bool searchPassive, string level, bool plan, bool request, bool real);
        IList<LeavePlanSchedulerDTO> GetSchedulerDataWithoutOrganizationManLicense(int employeeId);
        SchedulerFilterDTO GetSchedulerFilterData(int employeeId);
        MyTeamAbsenteesFilterDTO GetMyTeamAbsenteesFilterData(int employeeId);
        MyTeamAbsenteeRequestFilterDTO GetMyTeamAbsenteeRequestFilterData(int employeeId);
        B2ELeaveViewData GetB2EViewData(int employeeId);
    }
}
