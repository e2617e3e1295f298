/*
 * Serves the leave and absence HTTP API under api/v1/leaves for the signed-in employee and their
 * team, handing every read, calculation, validation and state change to the injected
 * ILeaveBusinessAdapter. List endpoints parse paging and filter options from the query string
 * first and return 400 with the validation errors before the adapter is called; the adapter result
 * is then wrapped in a PagedResult. Team endpoints check the organization-management license on
 * every request and call a different adapter method when it is missing. Body-based writes replace
 * a zero EmployeeId with the caller's own id. The id-based state transitions load the leave with
 * GetById and pass that loaded DTO to the adapter action.
 */
using HR.Rest.Core.Attributes;
using HR.Rest.Core.Base;
using HR.Rest.Core.Exceptions;
using HR.Rest.Core.Helpers;
using HR.Rest.Core.Models.Common;
using HR.Rest.Core.Security;
using Dorlevel.HR.Business.Adapters.Absence;
using Dorlevel.HR.DTO.Absentee;
using Dorlevel.HR.DTO.Api.Leave;
using Dorlevel.HR.DTO.B2E;
using Dorlevel.HR.DTO.General;
using ObreVio.Objects.Domain.Absentee;
using ObreVio.Objects.UI;
using Dorlevel.Framework.Utils.Extensions;
using System;
using System.Collections.Generic;
using System.Net;
using System.Web.Http;
using System.Web.Http.Description;

namespace HR.Rest.WebApi.Controllers.v1.Absence
{
    /// <summary>
    /// The class-level attribute applies to every action below, so no action here repeats a module
    /// check of its own.
    /// </summary>
    [SsoLicenseAuthorize(SsoModule.Common_LeaveAbsence)]
    [RoutePrefix("api/v1/leaves")]
    public class LeavesController : BaseApiController
    {
        /// <summary>
        /// This is the controller's only field and it holds no per-request data, so nothing is
        /// carried from one call to the next except this adapter reference.
        /// </summary>
        private readonly ILeaveBusinessAdapter _businessAdapter;

        public LeavesController(ILeaveBusinessAdapter businessAdapter)
        {
            _businessAdapter = businessAdapter;
        }

        [ResponseType(typeof(PagedResult<LeaveDTO>))]
        [Route("")]
        public IHttpActionResult Get(
            [FromUri] int? absenceTypeId = null,
            [FromUri] DateTime? from = null,
            [FromUri] DateTime? to = null)
        {
            // The names of this action's own query parameters are passed to the parser along with
            // the request.
            QueryParameter query = QueryStringHelper.ParseQueryString(Request, "absenceTypeId", "from", "to");
            if (query.HasError())
                return Content(HttpStatusCode.BadRequest, query.ValidationErrors);

            int employeeId = AuthInfo.LoginInfo.EmployeeId;

            // Missing values fall back to absence type 0 and a window of the last year. For
            // example, with only to given, from is still one year before now and not one year
            // before to. DateTime.Now is read separately for each bound.
            List<LeaveDTO> usedLeaves = _businessAdapter.GetUsedLeaves(employeeId, absenceTypeId ?? 0, from ?? DateTime.Now.AddYears(-1), to ?? DateTime.Now);
            // Paging is applied here in memory to the full list that GetUsedLeaves returns. The
            // "mine" endpoint instead hands the filter to the adapter and receives a page that is
            // already cut.
            PagedResult<LeaveDTO> pagedResult = QueryStringHelper.GetPagedResult(query, usedLeaves);

            return Ok(pagedResult);
        }

        /// <summary>
        /// This is another Get overload. It is told apart from the others only by its route.
        /// </summary>
        [ResponseType(typeof(PagedResult<LeaveDetailDTO>))]
        [Route("mine")]
        public IHttpActionResult Get(
            [FromUri] int? absenceTypeId = null,
            string state = null)
        {
            FilterDtoQuery filterDtoQuery =
                FilterDtoQueryBuilder.Build(Request, "absenceTypeId", "state");

            if (filterDtoQuery.HasError())
                return Content(HttpStatusCode.BadRequest, filterDtoQuery.ValidationErrors);

            int employeeId = AuthInfo.LoginInfo.EmployeeId;
            // The filter, including paging, goes to the adapter, and state is forwarded as given,
            // null when absent. A missing absenceTypeId becomes 0, as in the first Get.
            IPagedResult<LeaveDetailDTO> pagedResult =
                _businessAdapter.GetLeaveList(employeeId, absenceTypeId ?? 0, filterDtoQuery.Filter, state);

            PagedResult<LeaveDetailDTO> response = FilterDtoQueryBuilder.GetPagedResult(filterDtoQuery, pagedResult);
            return Ok(response);
        }

        [ResponseType(typeof(PagedResult<LeaveSubEmployeeDTO>))]
        [Route("my_team/{level:int}")]
        [HttpGet]
        public IHttpActionResult GetMyTeam(int level)
        {
            FilterDtoQuery filterDtoQuery =
                FilterDtoQueryBuilder.Build(Request);

            if (filterDtoQuery.HasError())
                return Content(HttpStatusCode.BadRequest, filterDtoQuery.ValidationErrors);

            // The license is checked on every request. Both branches pass the same caller id,
            // filter and level and differ only in which adapter method runs.
            bool isLicense = LicenseHelper.CheckOrganizationManLicense();
            int employeeId = AuthInfo.LoginInfo.EmployeeId;

            IPagedResult<LeaveSubEmployeeDTO> pagedResult;
            if (isLicense)
                pagedResult = _businessAdapter.GetTeamLeaveList(employeeId, filterDtoQuery.Filter, level);
            else
                pagedResult = _businessAdapter.GetTeamLeaveListWithoutOrgManLicense(employeeId, filterDtoQuery.Filter, level);

            PagedResult<LeaveSubEmployeeDTO> response = FilterDtoQueryBuilder.GetPagedResult(filterDtoQuery, pagedResult);

            return Ok(response);
        }

        /// <summary>
        /// The :int constraints mean a non-integer segment does not match this route at all, so it
        /// cannot reach the action as a bad value.
        /// </summary>
        [ResponseType(typeof(PagedResult<LeaveSubEmployeeDTO>))]
        [Route("my_team/{leaveState:int}/{level:int}")]
        [HttpGet]
        public IHttpActionResult GetMyTeamByLeaveStateAndLevel(int leaveState, int level)
        {
            FilterDtoQuery filterDtoQuery =
                FilterDtoQueryBuilder.Build(Request);

            if (filterDtoQuery.HasError())
                return Content(HttpStatusCode.BadRequest, filterDtoQuery.ValidationErrors);

            bool isLicense = LicenseHelper.CheckOrganizationManLicense();
            int employeeId = AuthInfo.LoginInfo.EmployeeId;

            IPagedResult<LeaveSubEmployeeDTO> pagedResult;
            // The same license split as GetMyTeam, with leaveState passed as an extra argument.
            if (isLicense)
                pagedResult = _businessAdapter.GetTeamLeaveListByLeaveState(employeeId, filterDtoQuery.Filter, leaveState, level);
            else
                pagedResult = _businessAdapter.GetTeamLeaveListByLeaveStateWithoutOrgManLicense(employeeId, filterDtoQuery.Filter, leaveState, level);

            PagedResult<LeaveSubEmployeeDTO> response = FilterDtoQueryBuilder.GetPagedResult(filterDtoQuery, pagedResult);

            return Ok(response);
        }

        [ResponseType(typeof(MyTeamRemainingLeaveRootDTO))]
        [Route("myteam_remaining")]
        public IHttpActionResult Get()
        {
            int employeeId = AuthInfo.LoginInfo.EmployeeId;
            // Here the license flag is passed into the adapter instead of choosing between two
            // adapter methods in the controller.
            bool isLicense = LicenseHelper.CheckOrganizationManLicense();
            MyTeamRemainingLeaveRootDTO remainingLeaveForMyTeam = _businessAdapter.GetMyTeamRemainingLeaves(employeeId, isLicense);
            return Ok(remainingLeaveForMyTeam);
        }

        [Route("{id:int}")]
        [ResponseType(typeof(LeaveApiDTO))]
        public IHttpActionResult Get(int id)
        {
            var model = _businessAdapter.GetById(id);
            // A 404 is returned when NotAssigned reports the adapter result as not set. Otherwise
            // the DTO is returned unchanged.
            if (model.NotAssigned())
                return NotFound();

            return Ok(model);
        }

        [Route("absentee_plans/{absenteePlanId:int}")]
        [ResponseType(typeof(LeaveApiDTO))]
        public IHttpActionResult GetPlan(int absenteePlanId)
        {
            // Plans are looked up by plan id on their own route. The 404 rule is the same as in
            // Get(int id).
            var model = _businessAdapter.GetAbsenteePlanById(absenteePlanId);
            if (model.NotAssigned())
                return NotFound();

            return Ok(model);
        }

        [Route("summary")]
        [HttpGet]
        [ResponseType(typeof(LeaveSummaryDTO))]
        public IHttpActionResult GetSummary(
            [FromUri] int? employeeId = null)
        {
            // Without an employeeId the summary is for the caller. A supplied id is forwarded as
            // given.
            if (!employeeId.HasValue)
                employeeId = AuthInfo.LoginInfo.EmployeeId;

            var response = _businessAdapter.GetLeaveSummary(employeeId.Value);
            if (response.NotAssigned())
                return NotFound();

            return Ok(response);
        }

        [Route("earnedleave_summaries")]
        [HttpGet]
        [ResponseType(typeof(PagedResult<EarnedLeaveSummaryDTO>))]
        public IHttpActionResult GetEarnedLeaveSummaries()
        {
            // No parameter names are passed, so only the common paging options are parsed. The
            // list is always for the caller and is paged in memory.
            QueryParameter query = QueryStringHelper.ParseQueryString(Request);
            if (query.HasError())
                return Content(HttpStatusCode.BadRequest, query.ValidationErrors);

            List<EarnedLeaveSummaryDTO> result = _businessAdapter.GetEarnedLeaveSummaryList(AuthInfo.LoginInfo.EmployeeId);
            PagedResult<EarnedLeaveSummaryDTO> pagedResult = QueryStringHelper.GetPagedResult(query, result);

            return Ok(pagedResult);
        }

        [Route("calculate_duration")]
        [HttpGet]
        [ResponseType(typeof(double))]
        public IHttpActionResult GetDuration(
            [FromUri] int absenceTypeId,
            [FromUri] DateTime beginDate,
            [FromUri] DateTime backToWorkDate,
            [FromUri] int? employeeId = null,
            [FromUri] bool? dayControl = false)
        {
            // dayControl is forwarded as a nullable bool, so an explicit null reaches the adapter
            // as null. A caller-supplied employeeId takes precedence over the signed-in id.
            var duration = _businessAdapter.GetDuration(
                absenceTypeId,
                beginDate,
                backToWorkDate,
                employeeId ?? AuthInfo.LoginInfo.EmployeeId, dayControl);

            if (duration.NotAssigned())
                return NotFound();

            return Ok(duration);
        }

        [Route("calculate_backToWorkDate")]
        [HttpGet]
        [ResponseType(typeof(string))]
        public IHttpActionResult GetBackToWorkDate(
            [FromUri] int absenceTypeId,
            [FromUri] DateTime beginDate,
            [FromUri] DateTime backToWorkDate,
            [FromUri] double duration,
            [FromUri] int? employeeId = null,
            [FromUri] bool? dayControl = false)
        {
            // Unlike GetDuration, dayControl is reduced to a plain bool here: null and false both
            // become false, and only true stays true.
            var calculatedBackToWorkDate = _businessAdapter.GetBacktoWorkDate(
                absenceTypeId,
                beginDate,
                backToWorkDate,
                duration,
                employeeId ?? AuthInfo.LoginInfo.EmployeeId, dayControl.HasValue && dayControl.Value);

            if (calculatedBackToWorkDate.NotAssigned())
                return NotFound();

            return Ok(calculatedBackToWorkDate);
        }

        /// <summary>
        /// With no verb attribute, Web API selects this action for GET through its Get name prefix.
        /// </summary>
        [Route("validate_leave")]
        [ResponseType(typeof(string))]
        public IHttpActionResult GetValidationMsg(LeaveApiDTO leave)
        {
            // Only a zero EmployeeId is replaced, so an explicit id in the body is kept. A null
            // leave is passed to the adapter unchanged.
            if (leave != null && leave.EmployeeId == 0)
                leave.EmployeeId = AuthInfo.LoginInfo.EmployeeId;

            var result = _businessAdapter.ValidateAbsence(leave);
            return Ok(result);
        }

        [Route("validate_leave_mobile")]
        [ResponseType(typeof(string))]
        [SkipReadOnlyAuthorize]
        [HttpPost]
        public IHttpActionResult GetMobileValidationMsg(LeaveApiDTO leave)
        {
            if (leave != null && leave.EmployeeId == 0)
                leave.EmployeeId = AuthInfo.LoginInfo.EmployeeId;

            // The adapter returns a message string that is empty or blank when there is nothing to
            // report.
            var result = _businessAdapter.ValidateAbsence(leave);
            // Blank results become "OK", so the mobile client always receives a non-empty body.
            // The explicit HttpPost overrides the Get prefix convention.
            if (string.IsNullOrWhiteSpace(result))
                result = "OK";

            return Ok(result);
        }

        [Route("validate_plan")]
        [ResponseType(typeof(string))]
        public IHttpActionResult GetValidationMsg(AbsenteePlanDTO plan)
        {
            if (plan != null && plan.EmployeeId == 0)
                plan.EmployeeId = AuthInfo.LoginInfo.EmployeeId;

            var result = _businessAdapter.ValidatePlan(plan);
            return Ok(result);
        }

        [Route("is_absentee_comes_from_absentee_plan/{absenteeId:int}")]
        [ResponseType(typeof(bool))]
        [HttpGet]
        public IHttpActionResult IsAbsenteeComesFromAbsenteePlan(int absenteeId)
        {
            // The adapter's bool is returned as is, with no not-found check.
            var result = _businessAdapter.IsAbsenteeComesFromAbsenteePlan(absenteeId);
            return Ok(result);
        }

        /// <summary>
        /// Selected for POST by its name. It returns 201 with no body, and Insert gets false as its
        /// second argument.
        /// </summary>
        [Route("")]
        public IHttpActionResult Post(LeaveApiDTO leave)
        {
            if (leave != null && leave.EmployeeId == 0)
                leave.EmployeeId = AuthInfo.LoginInfo.EmployeeId;

            _businessAdapter.Insert(leave, false);
            return StatusCode(HttpStatusCode.Created);
        }

        [Route("myteam_add")]
        public IHttpActionResult AddLeaveForMyTeam(LeaveRootDTO leaveRoot)
        {
            // TypeId 1 inserts a leave and 2 inserts a plan, both with true as the adapter flag.
            // Any other TypeId inserts nothing but still returns 201.
            if (leaveRoot.TypeId == 1)
            {
                if (leaveRoot.LeaveDTO != null && leaveRoot.LeaveDTO.EmployeeId == 0)
                    leaveRoot.LeaveDTO.EmployeeId = AuthInfo.LoginInfo.EmployeeId;

                _businessAdapter.Insert(leaveRoot.LeaveDTO, true);
            }
            else if (leaveRoot.TypeId == 2)
            {
                if (leaveRoot.AbsenteePlanDTO != null && leaveRoot.AbsenteePlanDTO.EmployeeId == 0)
                    leaveRoot.AbsenteePlanDTO.EmployeeId = AuthInfo.LoginInfo.EmployeeId;

                _businessAdapter.InsertPlan(leaveRoot.AbsenteePlanDTO, true);
            }

            return StatusCode(HttpStatusCode.Created);
        }

        [Route("add_request_or_plan")]
        public IHttpActionResult AddAbsenteeAll(LeaveRootDTO leaveRoot)
        {
            if (leaveRoot.TypeId == 1)
            {
                if (leaveRoot.LeaveDTO != null && leaveRoot.LeaveDTO.EmployeeId == 0)
                    leaveRoot.LeaveDTO.EmployeeId = AuthInfo.LoginInfo.EmployeeId;

                // Only this branch returns the adapter's int in the 201 body. Note that Insert
                // gets false here while InsertPlan below gets true.
                int result = _businessAdapter.Insert(leaveRoot.LeaveDTO, false);
                return Content(HttpStatusCode.Created, result);
            }
            else if (leaveRoot.TypeId == 2)
            {
                if (leaveRoot.AbsenteePlanDTO != null && leaveRoot.AbsenteePlanDTO.EmployeeId == 0)
                    leaveRoot.AbsenteePlanDTO.EmployeeId = AuthInfo.LoginInfo.EmployeeId;

                _businessAdapter.InsertPlan(leaveRoot.AbsenteePlanDTO, true);
            }

            // Reached by the plan branch and by any TypeId other than 1 or 2, so the body is then
            // 0.
            return Content(HttpStatusCode.Created, 0);
        }

        /// <summary>
        /// The request DTO comes from the body and the plan id from the route. Both go to the
        /// adapter together.
        /// </summary>
        [Route("add_absentee_request_from_absentee_plan/{absenteePlanId:int}")]
        [HttpPost]
        public IHttpActionResult AddAbsenteeRequestFromAbsenteePlan(LeaveApiDTO absenteeRequest, int absenteePlanId)
        {
            if (absenteeRequest != null && absenteeRequest.EmployeeId == 0)
                absenteeRequest.EmployeeId = AuthInfo.LoginInfo.EmployeeId;

            _businessAdapter.AddAbsenteeRequestFromAbsenteePlan(absenteeRequest, absenteePlanId);
            return StatusCode(HttpStatusCode.Created);
        }

        [Route("{id:int}")]
        public IHttpActionResult Put(int id, [FromBody]LeaveApiDTO leave)
        {
            // The id must be positive and, when a body is present, equal to leave.LeaveId. For
            // example, PUT /leaves/5 with LeaveId 6 gets InvalidResponse() before any lookup.
            if (id <= 0 || (leave != null && id != leave.LeaveId))
                return InvalidResponse();

            // The existence check comes before Update, so a missing record yields 404 and is never
            // updated.
            var model = _businessAdapter.GetById(id);
            if (model.NotAssigned())
                return NotFound();

            _businessAdapter.Update(leave);
            return StatusCode(HttpStatusCode.OK);
        }

        [Route("{id:int}")]
        public IHttpActionResult Delete(int id)
        {
            string result = _businessAdapter.Delete(id);
            // Only a result equal to string.Empty gives 200. Any other result, null included, is
            // returned as the 400 body.
            if (result == string.Empty)
                return StatusCode(HttpStatusCode.OK);

            return Content(HttpStatusCode.BadRequest, result);
        }

        [Route("absentee_plans/{absenteePlanId:int}")]
        [HttpDelete]
        public IHttpActionResult DeleteAbsenteePlanById(int absenteePlanId)
        {
            // There is no existence check here. The response is 200 whenever the adapter call
            // returns.
            _businessAdapter.DeleteAbsenteePlanById(absenteePlanId);
            return StatusCode(HttpStatusCode.OK);
        }

        [Route("change_absentee_request_to_absentee_plan/{absenteeRequestId:int}")]
        [HttpPost]
        public IHttpActionResult ChangeAbsenteeRequestToAbsenteePlan(int absenteeRequestId)
        {
            _businessAdapter.ChangeAbsenteeRequestToAbsenteePlan(absenteeRequestId);
            return StatusCode(HttpStatusCode.OK);
        }

        [Route("update_realisation")]
        public IHttpActionResult UpdateRealisation(LeaveApiDTO leave)
        {
            // The owner flag compares the caller with the EmployeeId sent in the body. The same
            // body is flagged true when the employee sends it and false when anyone else does.
            bool isInteractedByOwner = AuthInfo.LoginInfo.EmployeeId == leave.EmployeeId;
            _businessAdapter.UpdateRealisation(leave, isInteractedByOwner);
            return StatusCode(HttpStatusCode.OK);
        }

        [Route("set_absentee_used/{leaveId:int}")]
        [HttpPost]
        public IHttpActionResult SaveAbsenteeAsUsedBySupervisor(int leaveId)
        {
            // The client sends only the id. The stored leave is loaded and that DTO, not request
            // data, is what the adapter receives.
            LeaveApiDTO leave = _businessAdapter.GetById(leaveId);
            _businessAdapter.SaveAbsenteeAsUsedBySupervisor(leave);
            return StatusCode(HttpStatusCode.OK);
        }

        [Route("set_realisation_confirmation/{leaveId:int}")]
        [HttpPost]
        public IHttpActionResult ApproveRealisationConfirmation(int leaveId)
        {
            // Same load-then-act pattern as set_absentee_used/{leaveId}.
            LeaveApiDTO leave = _businessAdapter.GetById(leaveId);
            _businessAdapter.ApproveRealisationConfirmation(leave);
            return StatusCode(HttpStatusCode.OK);
        }
        [Route("accept_as_supervisor/{leaveId:int}")]
        [HttpPost]
        public IHttpActionResult AcceptAsSupervisor(int leaveId)
        {
            // Same load-then-act pattern; the adapter's AcceptAsSupervisor receives the stored
            // leave.
            LeaveApiDTO leave = _businessAdapter.GetById(leaveId);
            _businessAdapter.AcceptAsSupervisor(leave);
            return StatusCode(HttpStatusCode.OK);
        }

        [Route("cancellation_confirmation/{leaveId:int}")]
        [HttpPost]
        public IHttpActionResult CancellationConfirmation(int leaveId)
        {
            // The route name differs from the adapter method: this calls ApproveCancellation on
            // the loaded leave.
            LeaveApiDTO leave = _businessAdapter.GetById(leaveId);
            _businessAdapter.ApproveCancellation(leave);
            return StatusCode(HttpStatusCode.OK);
        }

        [Route("remove_realisation")]
        public IHttpActionResult RemoveRealisation(LeaveApiDTO leave)
        {
            _businessAdapter.RemoveRealisation(leave);
            return StatusCode(HttpStatusCode.OK);
        }

        /// <summary>
        /// This route shares the set_absentee_used prefix with the supervisor variant. A request
        /// with an integer segment goes there, while this one takes the leave from the body.
        /// </summary>
        [Route("set_absentee_used")]
        public IHttpActionResult SaveAbsenteeAsUsed(LeaveApiDTO leave)
        {
            _businessAdapter.SaveAbsenteeAsUsed(leave);
            return StatusCode(HttpStatusCode.OK);
        }

        [Route("remove_cancellation")]
        public IHttpActionResult RemoveCancellation(LeaveApiDTO leave)
        {
            // The body variant always passes true as the owner flag, whereas the by-id variant
            // computes it from the stored leave.
            _businessAdapter.RemoveCancellation(leave, true);
            return StatusCode(HttpStatusCode.OK);
        }

        [Route("cancel_absentee_request")]
        public IHttpActionResult CancelAbsenteeRequest(LeaveApiDTO leave)
        {
            // The body variant always passes false and true. The by-id variant below takes both
            // values from the route and the caller instead.
            _businessAdapter.CancelAbsenteeRequest(leave, false, true);
            return StatusCode(HttpStatusCode.OK);
        }

        [Route("cancel_absentee_request_by_leaveId/{leaveId:int}/{isUsedApproved:bool}")]
        public IHttpActionResult CancelAbsenteeRequestById(int leaveId, bool isUsedApproved)
        {
            LeaveApiDTO leave = _businessAdapter.GetById(leaveId);

            // The owner is judged from the stored leave's EmployeeId, not from anything in the
            // request.
            bool isInteractedByOwner = AuthInfo.LoginInfo.EmployeeId == leave.EmployeeId;
            _businessAdapter.CancelAbsenteeRequest(leave, isUsedApproved, isInteractedByOwner);
            return StatusCode(HttpStatusCode.OK);
        }

        [Route("reject_request_as_supervisor/{leaveId:int}")]
        [HttpPost]
        public IHttpActionResult RejectRequestAsSupervisor(int leaveId)
        {
            LeaveApiDTO leave = _businessAdapter.GetById(leaveId);
            _businessAdapter.RejectRequestAsSupervisor(leave);
            return StatusCode(HttpStatusCode.OK);
        }

        /// <summary>
        /// The reason is an optional trailing route segment, so it can be left off entirely.
        /// </summary>
        [Route("remove_confirmation_by_leaveId/{leaveId:int}/{hasApprovalProcessAbsenceRequest:bool}/{cancelApprovalReason?}")]
        public IHttpActionResult RemoveConfirmationById(int leaveId, bool hasApprovalProcessAbsenceRequest, string cancelApprovalReason = null)
        {
            LeaveApiDTO leave = _businessAdapter.GetById(leaveId);
            // The reason is copied onto the loaded leave only when non-empty, so an absent reason
            // keeps whatever reason is already stored.
            if (!string.IsNullOrEmpty(cancelApprovalReason))
            {
                leave.RequestApprovalWithdrawReason = cancelApprovalReason;
            }
            _businessAdapter.RemoveConfirmation(leave, hasApprovalProcessAbsenceRequest);
            return StatusCode(HttpStatusCode.OK);
        }

        [Route("remove_cancellation_by_leaveId/{leaveId:int}")]
        public IHttpActionResult RemoveCancellationById(int leaveId)
        {
            LeaveApiDTO leave = _businessAdapter.GetById(leaveId);
            // Owner flag is computed the same way as in CancelAbsenteeRequestById.
            bool isInteractedByOwner = AuthInfo.LoginInfo.EmployeeId == leave.EmployeeId;
            _businessAdapter.RemoveCancellation(leave, isInteractedByOwner);
            return StatusCode(HttpStatusCode.OK);
        }

        [Route("remove_cancellation_confirmation_by_leaveId/{leaveId:int}")]
        public IHttpActionResult RemoveCancellationConfirmationById(int leaveId)
        {
            // Same load-then-act pattern; the loaded leave goes to RemoveCancellationConfirmation.
            LeaveApiDTO leave = _businessAdapter.GetById(leaveId);
            _businessAdapter.RemoveCancellationConfirmation(leave);
            return StatusCode(HttpStatusCode.OK);
        }

        [Route("remove_rejection_by_leaveId/{leaveId:int}")]
        public IHttpActionResult RemoveRejectionById(int leaveId)
        {
            // Same load-then-act pattern; the loaded leave goes to RemoveRejection.
            LeaveApiDTO leave = _businessAdapter.GetById(leaveId);
            _businessAdapter.RemoveRejection(leave);
            return StatusCode(HttpStatusCode.OK);
        }

        [Route("multiple_operation_by_supervisor/{list}/{operation}")]
        public IHttpActionResult MultipleOperationBySupervisor(string list, string operation)
        {
            // The route segment is a comma-separated id list. For example, "12,0,,7" loads leaves
            // 12 and 7 only, because empty pieces and "0" are skipped.
            string[] leaveIds = list.Split(',');
            var leaveList = new List<LeaveApiDTO>();

            foreach (var leaveId in leaveIds)
            {
                // Duplicates are not removed: "7,7" loads leave 7 twice and both copies go to
                // MultipleOperation.
                if (leaveId != string.Empty && leaveId != "0")
                {
                    leaveList.Add(_businessAdapter.GetById(Convert.ToInt32(leaveId)));
                }
            }

            // The operation text is forwarded unchanged, and the adapter decides what it means.
            _businessAdapter.MultipleOperation(leaveList, operation);

            return StatusCode(HttpStatusCode.OK);
        }


        /// <summary>
        /// Selected for GET by its prefix. The employeeId is bound as a string and converted below.
        /// </summary>
        [ResponseType(typeof(PagedResult<LeaveDetailDTO>))]
        [Route("myteam_member")]
        public IHttpActionResult Get(
            [FromUri] string employeeId,
            [FromUri] int? absenceTypeId = null)
        {
            // Only "employeeId" is given to the builder here, unlike the "mine" endpoint, which
            // also names absenceTypeId and state.
            FilterDtoQuery filterDtoQuery =
                FilterDtoQueryBuilder.Build(Request, "employeeId");

            if (filterDtoQuery.HasError())
                return Content(HttpStatusCode.BadRequest, filterDtoQuery.ValidationErrors);

            // The state filter is always null on this route, and a missing absenceTypeId becomes
            // 0.
            IPagedResult<LeaveDetailDTO> pagedResult =
                _businessAdapter.GetLeaveList(Convert.ToInt32(employeeId), absenceTypeId ?? 0, filterDtoQuery.Filter, null);

            PagedResult<LeaveDetailDTO> response = FilterDtoQueryBuilder.GetPagedResult(filterDtoQuery, pagedResult);
            return Ok(response);
        }

        [ResponseType(typeof(List<LeavePlanSchedulerDTO>))]
        [Route("myteam_scheduler_data")]
        public IHttpActionResult GetSchedulerData(
            [FromUri] int? employeeId,
            [FromUri] bool searchPassive,
            [FromUri] bool plan,
            [FromUri] bool request,
            [FromUri] bool real,
            [FromUri] string departmentCode = null,
            [FromUri] string positionCode = null,
            [FromUri] string level = null)
        {
            bool isLicense = LicenseHelper.CheckOrganizationManLicense();
            int loginEmployeeId = AuthInfo.LoginInfo.EmployeeId;

            // Only the licensed path uses the query parameters. Without the license, every filter
            // is ignored and the data depends only on the caller's id.
            if (isLicense)
                return Ok(_businessAdapter.GetSchedulerDataByType(employeeId, loginEmployeeId, departmentCode, positionCode, searchPassive, level, plan, request, real));

            return Ok(_businessAdapter.GetSchedulerDataWithoutOrganizationManLicense(loginEmployeeId));
        }

        [ResponseType(typeof(SchedulerFilterDTO))]
        [Route("myteam_scheduler_filter_data")]
        public IHttpActionResult GetSchedulerFilterData()
        {
            int employeeId = AuthInfo.LoginInfo.EmployeeId;
            // The filter options are built for the caller; no query input is read.
            SchedulerFilterDTO result = _businessAdapter.GetSchedulerFilterData(employeeId);

            return Ok(result);
        }

        [ResponseType(typeof(MyTeamAbsenteesFilterDTO))]
        [Route("myteam_absentees_filter_data")]
        public IHttpActionResult GetMyTeamAbsenteesFilterData()
        {
            int employeeId = AuthInfo.LoginInfo.EmployeeId;
            // Same shape as the scheduler filter data, using the absentees filter for the caller.
            MyTeamAbsenteesFilterDTO result = _businessAdapter.GetMyTeamAbsenteesFilterData(employeeId);

            return Ok(result);
        }

        [ResponseType(typeof(MyTeamAbsenteeRequestFilterDTO))]
        [Route("myteam_absentee_request_filter_data")]
        public IHttpActionResult GetMyTeamAbsenteeRequestFilterData()
        {
            int employeeId = AuthInfo.LoginInfo.EmployeeId;
            // Same shape again, returning request filter options for the caller.
            MyTeamAbsenteeRequestFilterDTO result = _businessAdapter.GetMyTeamAbsenteeRequestFilterData(employeeId);

            return Ok(result);
        }
    }
}
