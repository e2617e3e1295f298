using Dorlevel.HR.Business.Absentee;
using Dorlevel.HR.Business.Interfaces.Api.Leave;
using Dorlevel.HR.DTO.Absentee;
using Dorlevel.HR.DTO.Api.B2E.ViewData;
using Dorlevel.HR.DTO.Api.Leave;
using Dorlevel.HR.DTO.B2E;
using Dorlevel.HR.DTO.General;
using Dorlevel.HR.Lib;
using Dorlevel.HR.Lib.DTO;
using Dorlevel.HR.Resource;
using ObreVio.Objects.Domain.Absentee;
using ObreVio.Objects.UI;
using ObreVio.Objects.UI.ViewData;
using Dorlevel.Framework.Resource;
using System;
using System.Collections.Generic;

namespace Dorlevel.HR.Business.Adapters.Absence
{
    /// <summary>
    /// Adapter that forwards leave calls to two business objects: the injected ILeaveBusiness, and
    /// a Business.Absentee.Leave instance created here. Which one a method uses is fixed per
    /// method, so moving a call between them can change behaviour.
    /// </summary>
    public class LeaveBusinessAdapter : ILeaveBusinessAdapter, ISsoLicenseParams
    {
        /// <summary>
        /// Created in the constructor, not injected, so it cannot be swapped through the
        /// constructor.
        /// </summary>
        private readonly Business.Absentee.Leave _business;
        private readonly ILeaveBusiness _leaveBusiness;
        private readonly EarnedUsedRemainingBusiness _earnedUsedRemaningLeaveBusiness;
        /// <summary>
        /// ModuleNo and ProgramNo satisfy ISsoLicenseParams; the constructor sets them to fixed
        /// values and callers may overwrite them.
        /// </summary>
        public short ModuleNo { get; set; }
        public int ProgramNo { get; set; }
        public LeaveBusinessAdapter(ILeaveBusiness leaveBusiness)
        {
            _leaveBusiness = leaveBusiness;
            _business = new Business.Absentee.Leave();
            _earnedUsedRemaningLeaveBusiness = new EarnedUsedRemainingBusiness();
            // Module and program numbers used for the SSO licence parameters; the values are kept
            // as given.
            ModuleNo = 413;
            ProgramNo = 7;
        }

        /// <summary>
        /// GetUsedLeaves
        /// </summary>
        /// <param name="employeeId"></param>
        /// <param name="typeId"></param>
        /// <param name="beginDate"></param>
        /// <param name="endDate"></param>
        /// <returns></returns>
        public List<LeaveDTO> GetUsedLeaves(int employeeId, int typeId, DateTime beginDate, DateTime endDate)
        {
            return _business.GetAllUsedLeaves(employeeId, typeId, beginDate, endDate);
        }

        /// <summary>
        /// GetLeaveList
        /// </summary>
        /// <param name="employeeId"></param>
        /// <param name="typeId"></param>
        /// <param name="filter"></param>
        /// <param name="state"></param>
        /// <returns></returns>
        public IPagedResult<LeaveDetailDTO> GetLeaveList(int employeeId, int typeId, FilterDTO filter, string state)
        {
            return _leaveBusiness.GetLeaveList(employeeId, typeId, filter, state);
        }

        /// <summary>
        /// GetTeamLeaveList
        /// </summary>
        /// <param name="employeeId"></param>
        /// <param name="filter"></param>
        /// <param name="level"></param>
        /// <returns></returns>
        public IPagedResult<LeaveSubEmployeeDTO> GetTeamLeaveList(int employeeId, FilterDTO filter, int level) => _leaveBusiness.GetTeamLeaveList(employeeId, filter, level);

        ///<summary>
        ///GetTeamLeaveListWithoutOrgManLicense
        ///</summary>
        ///<param name="employeeId"></param>
        ///<param name="filter"></param>
        ///<param name="level"></param>
        ///<returns></returns>
        public IPagedResult<LeaveSubEmployeeDTO> GetTeamLeaveListWithoutOrgManLicense(int employeeId, FilterDTO filter, int level) => _leaveBusiness.GetTeamLeaveListWithoutOrgManLicense(employeeId, filter, level);

        /// <summary>
        /// GetTeamLeaveListByLeaveState
        /// </summary>
        /// <param name="employeeId"></param>
        /// <param name="filter"></param>
        /// <param name="leaveState"></param>
        /// <param name="level"></param>
        /// <returns></returns>
        public IPagedResult<LeaveSubEmployeeDTO> GetTeamLeaveListByLeaveState(int employeeId, FilterDTO filter, int leaveState, int level) => _leaveBusiness.GetTeamLeaveListByLeaveState(employeeId, filter, leaveState, level);

        /// <summary>
        /// GetTeamLeaveListByLeaveStateWithoutOrgManLicense
        /// </summary>
        /// <param name="employeeId"></param>
        /// <param name="filter"></param>
        /// <param name="leaveState"></param>
        /// <param name="level"></param>
        /// <returns></returns>
        public IPagedResult<LeaveSubEmployeeDTO> GetTeamLeaveListByLeaveStateWithoutOrgManLicense(int employeeId, FilterDTO filter, int leaveState, int level) => _leaveBusiness.GetTeamLeaveListByLeaveStateWithoutOrgManLicense(employeeId, filter, leaveState, level);

        /// <summary>
        /// GetLeaveSummary
        /// </summary>
        /// <param name="employeeId"></param>
        /// <returns></returns>
        public LeaveSummaryDTO GetLeaveSummary(int employeeId)
        {
            return _business.GetSummary(employeeId);
        }

        /// <summary>
        /// GetEarnedLeaveSummaryList
        /// </summary>
        /// <param name="employeeId"></param>
        /// <returns></returns>
        public List<EarnedLeaveSummaryDTO> GetEarnedLeaveSummaryList(int employeeId)
        {
            return _business.GetEarnedLeaveSummaryList(employeeId);
        }

        /// <summary>
        /// GetDuration
        /// </summary>
        /// <param name="absenceTypeId"></param>
        /// <param name="beginDate"></param>
        /// <param name="backToWorkDate"></param>
        /// <param name="employeeId"></param>
        /// <param name="dayControl"></param>
        /// <returns></returns>
        public double GetDuration(int absenceTypeId, DateTime beginDate, DateTime backToWorkDate, int employeeId, bool? dayControl = false)
        {
            // A null dayControl is treated as false, so callers passing null and callers passing
            // false get the same duration.
            return _leaveBusiness.GetDuration(absenceTypeId, beginDate, backToWorkDate, employeeId, dayControl ?? false);
        }

        /// <summary>
        /// GetBacktoWorkDate
        /// </summary>
        /// <param name="absenceTypeId"></param>
        /// <param name="beginDate"></param>
        /// <param name="backToWorkDate"></param>
        /// <param name="duration"></param>
        /// <param name="employeeId"></param>
        /// <param name="dayControl"></param>
        /// <returns></returns>
        public string GetBacktoWorkDate(int absenceTypeId, DateTime beginDate, DateTime backToWorkDate, double duration, int employeeId, bool dayControl)
        {
            return _leaveBusiness.GetBacktoWorkDate(absenceTypeId, beginDate, backToWorkDate, duration, employeeId, dayControl);
        }

        /// <summary>
        /// GetMyTeamRemainingLeaves
        /// </summary>
        /// <param name="employeeId"></param>
        /// <param name="hasOrganizationLicense"></param>
        /// <returns></returns>
        public MyTeamRemainingLeaveRootDTO GetMyTeamRemainingLeaves(int employeeId, bool hasOrganizationLicense)
        {
            return _earnedUsedRemaningLeaveBusiness.GetEarnedUsedRemainingListByManager(employeeId, hasOrganizationLicense);
        }

        /// <summary>
        /// GetTeamRemainingLeavesByFilter
        /// </summary>
        /// <param name="filter"></param>
        /// <returns></returns>
        public List<B2ECalculatedAbsenteeDTO> GetTeamRemainingLeavesByFilter(FilterDTO filter)
        {
            return _earnedUsedRemaningLeaveBusiness.GetEarnedUsedRemainingListByFilter(filter);
        }

        /// <summary>
        /// GetById
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public LeaveApiDTO GetById(int id)
        {
            return _business.GetById(id);
        }

        /// <summary>
        /// GetAbsenteePlanById
        /// </summary>
        /// <param name="absenteePlanId"></param>
        /// <returns></returns>
        public LeaveApiDTO GetAbsenteePlanById(int absenteePlanId)
        {
            return _business.GetAbsenteePlanById(absenteePlanId);
        }

        /// <summary>
        /// ValidateAbsence
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public string ValidateAbsence(LeaveApiDTO model)
        {
            // A same-day request with a positive hour count is classed as full-hour.
            // RequestedHours must be non-null, so a null hour value falls through to the day type.
            // Example: begin 09:00 and back-to-work 17:00 on the same date with 8 hours gives
            // FullHour.
            var isDurationFullHour = model.BeginDate.Date.Equals(model.BackToWorkDate.Date) && model.RequestedHours != null && model.RequestedHours > 0;
            // Partial-hour applies only when the dates match, hours are exactly 0 and minutes are
            // positive. Example: same date, 0 hours and 30 minutes gives PartialHour. With 0 hours
            // and 0 minutes the request falls to the day type.
            var isDurationPartialHour = model.BeginDate.Date.Equals(model.BackToWorkDate.Date) && model.RequestedHours != null && model.RequestedHours == 0 && model.RequestedMinute > 0;

            //Talep edilen süre bilgisi toplu çekim ekranında mobil tarafından gFullDateTypeMap ve gPartialHourTypeMap yoluyla gönderiliyor
            //ESS üzerinden geldiğinde mobil client kullanılmadığı için program içerisinde ayarlama yapılıyor.
            if (isDurationFullHour)
                model.RequestedDurationType = NLanguageResource.Translate(LangAbsence.FullHour);
            else if (isDurationPartialHour)
                model.RequestedDurationType = NLanguageResource.Translate(LangAbsence.PartialHour);
            else
                model.RequestedDurationType = NLanguageResource.Translate(LangAbsence.Day);

            // Line breaks in the validation message are turned into spaces so the caller gets it
            // on one line. Only "\r\n" pairs are replaced; a lone "\n" is kept.
            return _business.ValidateAbsenceRequest(model).Replace("\r\n", " ");
        }

        /// <summary>
        /// ValidatePlan
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public string ValidatePlan(AbsenteePlanDTO model)
        {
            // Flattens CRLF pairs in the plan validation message, as ValidateAbsence does.
            return _business.ValidatePlan(model).Replace("\r\n", " ");
        }

        /// <summary>
        /// IsAbsenteeComesFromAbsenteePlan
        /// </summary>
        /// <param name="absenteeId"></param>
        /// <returns></returns>
        public bool IsAbsenteeComesFromAbsenteePlan(int absenteeId)
        {
            return _business.IsAbsenteeComesFromAbsenteePlan(absenteeId);
        }

        /// <summary>
        /// Insert
        /// </summary>
        /// <param name="model"></param>
        /// <param name="fromSupervisor"></param>
        /// <returns></returns>
        public int Insert(LeaveApiDTO model, bool fromSupervisor = false)
        {
            // Same duration-type rule as ValidateAbsence. Keep the two in step, or a request could
            // pass validation under one type and then be saved under another.
            var isDurationFullHour = model.BeginDate.Date.Equals(model.BackToWorkDate.Date) && model.RequestedHours != null && model.RequestedHours > 0;
            var isDurationPartialHour = model.BeginDate.Date.Equals(model.BackToWorkDate.Date) && model.RequestedHours != null && model.RequestedHours == 0 && model.RequestedMinute > 0;

            //Talep edilen süre bilgisi toplu çekim ekranında mobil tarafından gFullDateTypeMap ve gPartialHourTypeMap yoluyla gönderiliyor
            //ESS üzerinden geldiğinde mobil client kullanılmadığı için program içerisinde ayarlama yapılıyor.
            if (isDurationFullHour)
                model.RequestedDurationType = NLanguageResource.Translate(LangAbsence.FullHour);
            else if (isDurationPartialHour)
                model.RequestedDurationType = NLanguageResource.Translate(LangAbsence.PartialHour);
            else
                model.RequestedDurationType = NLanguageResource.Translate(LangAbsence.Day);

            var id = 0;

            // Supervisors entering leave for a subordinate take a separate business path. The
            // default false treats the caller as the employee.
            if (fromSupervisor)
                id = _business.AddAbsenceRequestForSubEmployee(model);
            else
                id = _business.AddAbsenceRequest(model);

            // The id comes from the chosen Add call; 0 is only the initial value before that call.
            return id;
        }
        /// <summary>
        /// InsertPlan
        /// </summary>
        /// <param name="model"></param>
        /// <param name="isB2E"></param>
        public void InsertPlan(AbsenteePlanDTO model, bool isB2E)
        {
            // isB2E is passed through unchanged so the business layer can tell which channel the
            // plan came from.
            _business.AddAbsencePlan(model, isB2E);
        }

        public void AddAbsenteeRequestFromAbsenteePlan(LeaveApiDTO absenteeRequest, int absenteePlanId)
        {
            _business.AddAbsenteeRequestFromAbsenteePlan(absenteeRequest,absenteePlanId);
        }

        /// <summary>
        /// Update
        /// </summary>
        /// <param name="model"></param>
        public void Update(LeaveApiDTO model)
        {
            _business.Edit(model);
        }

        /// <summary>
        /// Delete
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public string Delete(int id)
        {
            return _business.Delete(id);
        }

        /// <summary>
        /// DeleteAbsenteePlanById
        /// </summary>
        /// <param name="absenteePlanId"></param>
        public void DeleteAbsenteePlanById(int absenteePlanId)
        {
            _business.DeleteAbsenteePlanById(absenteePlanId);
        }

        /// <summary>
        /// CheckReasonCodeRequired
        /// </summary>
        /// <param name="reasonId"></param>
        /// <returns></returns>
        public bool CheckReasonCodeRequired(int reasonId)
        {
            // A new AbsenceType business object is built on each call instead of using a stored
            // field.
            return new Business.Absentee.AbsenceType().CheckReasonCodeRequired(reasonId);
        }

        /// <summary>
        /// UpdateRealisation
        /// </summary>
        /// <param name="model"></param>
        /// <param name="byEmployee"></param>
        public void UpdateRealisation(LeaveApiDTO model, bool byEmployee = true)
        {
            // byEmployee defaults to true, so callers acting as supervisor must pass false.
            _leaveBusiness.UpdateRealisation(model, byEmployee);
        }

        /// <summary>
        /// SaveAbsenteeAsUsedBySupervisor
        /// </summary>
        /// <param name="model"></param>
        public void SaveAbsenteeAsUsedBySupervisor(LeaveApiDTO model)
        {
            _leaveBusiness.SaveAbsenteeAsUsedBySupervisor(model);
        }

        /// <summary>
        /// RemoveRealisation
        /// </summary>
        /// <param name="model"></param>
        public void RemoveRealisation(LeaveApiDTO model)
        {
            _leaveBusiness.RemoveRealisation(model);
        }

        /// <summary>
        /// SaveAbsenteeAsUsed
        /// </summary>
        /// <param name="model"></param>
        public void SaveAbsenteeAsUsed(LeaveApiDTO model)
        {
            _leaveBusiness.SaveAbsenteeAsUsed(model);
        }

        /// <summary>
        /// RemoveCancellation
        /// </summary>
        /// <param name="model"></param>
        /// <param name="byEmployee"></param>
        public void RemoveCancellation(LeaveApiDTO model, bool byEmployee = true)
        {
            // byEmployee defaults to true, as in UpdateRealisation.
            _leaveBusiness.RemoveCancellation(model, byEmployee);
        }

        /// <summary>
        /// CancelAbsenteeRequest
        /// </summary>
        /// <param name="model"></param>
        /// <param name="isUsedApproved"></param>
        /// <param name="byEmployee"></param>
        public void CancelAbsenteeRequest(LeaveApiDTO model, bool isUsedApproved, bool byEmployee = true)
        {
            // isUsedApproved has no default and must always be given. byEmployee defaults to true.
            _leaveBusiness.CancelAbsenteeRequest(model, isUsedApproved, byEmployee);
        }

        /// <summary>
        /// ChangeAbsenteeRequestToAbsenteePlan
        /// </summary>
        /// <param name="absenteeRequestId"></param>
        public void ChangeAbsenteeRequestToAbsenteePlan(int absenteeRequestId)
        {
            _leaveBusiness.ChangeAbsenteeRequestToAbsenteePlan(absenteeRequestId);
        }

        /// <summary>
        /// ApproveRealisationConfirmation
        /// </summary>
        /// <param name="model"></param>
        public void ApproveRealisationConfirmation(LeaveApiDTO model)
        {
            _leaveBusiness.ApproveRealisationConfirmation(model);
        }

        /// <summary>
        /// AcceptAsSupervisor
        /// </summary>
        /// <param name="model"></param>
        public void AcceptAsSupervisor(LeaveApiDTO model)
        {
            _leaveBusiness.AcceptAsSupervisor(model);
        }

        /// <summary>
        /// ApproveCancellation
        /// </summary>
        /// <param name="model"></param>
        public void ApproveCancellation(LeaveApiDTO model)
        {
            _leaveBusiness.ApproveCancellation(model);
        }

        /// <summary>
        /// RejectRequestAsSupervisor
        /// </summary>
        /// <param name="model"></param>
        public void RejectRequestAsSupervisor(LeaveApiDTO model)
        {
            _leaveBusiness.RejectRequestAsSupervisor(model);
        }

        /// <summary>
        /// RemoveConfirmation
        /// </summary>
        /// <param name="model"></param>
        /// <param name="hasApprovalProcessAbsenceRequest"></param>
        public void RemoveConfirmation(LeaveApiDTO model, bool hasApprovalProcessAbsenceRequest)
        {
            // The caller decides whether an approval process applies to the request; this adapter
            // does not look it up.
            _leaveBusiness.RemoveConfirmation(model, hasApprovalProcessAbsenceRequest);
        }

        /// <summary>
        /// RemoveCancellationConfirmation
        /// </summary>
        /// <param name="model"></param>
        public void RemoveCancellationConfirmation(LeaveApiDTO model)
        {
            _leaveBusiness.RemoveCancellationConfirmation(model);
        }

        /// <summary>
        /// RemoveRejection
        /// </summary>
        /// <param name="model"></param>
        public void RemoveRejection(LeaveApiDTO model)
        {
            _leaveBusiness.RemoveRejection(model);
        }

        /// <summary>
        /// MultipleOperation
        /// </summary>
        /// <param name="absenceList"></param>
        /// <param name="operation"></param>
        public void MultipleOperation(List<LeaveApiDTO> absenceList, string operation)
        {
             // operation is a free string passed through unchecked, and the business layer decides
             // what it means.
             _leaveBusiness.MultipleOperation(absenceList, operation);
        }

        ///<summary>
        ///GetSchedulerDataByType
        ///</summary>
        ///<returns></returns>
        public IList<LeavePlanSchedulerDTO> GetSchedulerDataByType(int? employeeId, int authenticatedEmployeeId, string departmentCode, string positionCode, bool searchPassive, string level, bool plan, bool request, bool real) => _leaveBusiness.GetSchedulerDataByType(employeeId, authenticatedEmployeeId, departmentCode, positionCode, searchPassive, level, plan, request, real);

        /// <summary>
        /// GetSchedulerDataWithoutOrganizationManLicense
        /// </summary>
        /// <returns></returns>
        public IList<LeavePlanSchedulerDTO> GetSchedulerDataWithoutOrganizationManLicense(int employeeId) => _leaveBusiness.GetSchedulerDataWithoutOrganizationManLicense(employeeId);

        /// <summary>
        /// GetSchedulerFilterData
        /// </summary>
        /// <param name="employeeId"></param>
        /// <returns></returns>
        public SchedulerFilterDTO GetSchedulerFilterData(int employeeId) => _leaveBusiness.GetSchedulerFilterData(employeeId);

        /// <summary>
        /// GetMyTeamAbsenteesFilterData
        /// </summary>
        /// <param name="employeeId"></param>
        /// <returns></returns>
        public MyTeamAbsenteesFilterDTO GetMyTeamAbsenteesFilterData(int employeeId) => _leaveBusiness.GetMyTeamAbsenteesFilterData(employeeId);

        /// <summary>
        /// GetMyTeamAbsenteeRequestFilterData
        /// </summary>
        /// <param name="employeeId"></param>
        /// <returns></returns>
        public MyTeamAbsenteeRequestFilterDTO GetMyTeamAbsenteeRequestFilterData(int employeeId) => _leaveBusiness.GetMyTeamAbsenteeRequestFilterData(employeeId);

        /// <summary>
        /// GetB2EViewData
        /// </summary>
        /// <param name="employeeId"></param>
        /// <returns></returns>
        public B2ELeaveViewData GetB2EViewData(int employeeId) => _leaveBusiness.GetB2EViewData(employeeId);
    }
}
