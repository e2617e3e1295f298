/*
 * Serves the leave create and edit forms and passes leave state changes on to the Web API. The
 * form actions build a LeaveModel with every absence type and a preselected type. The edit actions
 * also load an existing LeaveDTO by absentee id, and each form action renders one of two partial
 * views. Upsert and UpsertStartEnd post the submitted DTO as JSON and redirect to List, while the
 * single and bulk state-change actions post to per-operation endpoints and answer script callers
 * with an AjaxResponseModel. Every remote call builds its URL from TestConstants.WebApiURL and
 * attaches the authentication headers read from the session, using the shared client,
 * absenceTypeFacade and _localizer fields.
 */
using ObreVio.B2E.UI.Models._Absentees;
using ObreVio.Objects.Domain.Worker;
using ObreVio.Services.Client;
using ObreVio.Lib;
using ObreVio.B2E.UI.Models;
using ObreVio.Objects.Domain.Absentee;
using ObreVio.Objects.Enums;
using ObreVio.Objects.Attributes;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Localization;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.Localization;
using Microsoft.Extensions.Options;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Threading.Tasks;

namespace ObreVio.B2E.UI.Controllers.HRController
{
    public partial class LeaveController : LHrController
    {
        /// <summary>
        /// Renders the day-based form for a new leave. It loads all absence types, preselects the
        /// type with id 1 and sets both BeginDate and EndDate to the current server time, so the
        /// form opens with equal start and end dates.
        /// </summary>
        public async Task<IActionResult> Create()
        {
            LeaveModel model = new LeaveModel();

            model._AbsenceTypeList = absenceTypeFacade.GetAllAbsenceTypes();
            model._selectedAbsenceType = absenceTypeFacade.GetAbsenceType(1);
            model.SetDays();
            model.BeginDate = DateTime.Now;
            model.EndDate = DateTime.Now;

            return PartialView("PartialViews/_Absentee/_UpsertAbsentee", model);
        }

        /// <summary>
        /// Start/end variant of Create: it fills the same list, default type and dates, never calls
        /// SetDays, and renders _UpsertAbsenteeStartEnd instead.
        /// </summary>
        public async Task<IActionResult> CreateStartEnd()
        {
            LeaveModel model = new LeaveModel();

            model._AbsenceTypeList = absenceTypeFacade.GetAllAbsenceTypes();
            model._selectedAbsenceType = absenceTypeFacade.GetAbsenceType(1);
            model.BeginDate = DateTime.Now;
            model.EndDate = DateTime.Now;

            return PartialView("PartialViews/_Absentee/_UpsertAbsenteeStartEnd", model);
        }

        /// <summary>
        /// Loads an existing leave into the start/end form with a GET to get_by_absentee_id. The
        /// preselected absence type is still id 1, whatever type the fetched leave has.
        /// </summary>
        public async Task<IActionResult> UpdateStartEnd(String absenteeId)
        {
            LeaveModel model = new LeaveModel();

            model._AbsenceTypeList = absenceTypeFacade.GetAllAbsenceTypes();
            model._selectedAbsenceType = absenceTypeFacade.GetAbsenceType(1);

            WebApiTestUtils utils = new WebApiTestUtils();
            Dictionary<string, List<string>> headers = utils.GetAuthenticationHeaderParams(HttpContext.Session);
            RestRequestParameter requestParams = new RestRequestParameter(
                TestConstants.WebApiURL + "/api/v1/leaves/get_by_absentee_id/" + absenteeId,
                HttpMethod.Get, null, null, "object", headers);
            RestServiceCallResponse responseTask = await client.CallRestServiceAsync<LeaveDTO>(requestParams);
            RestServiceCallResponse response = responseTask;

            // The explicit cast turns a null _Object into a null LeaveDTO, and an _Object of any
            // other type makes the cast throw InvalidCastException.
            model.LeaveDTO = (LeaveDTO)response._Object;

            return PartialView("PartialViews/_Absentee/_UpsertAbsenteeStartEnd", model);
        }

        /// <summary>
        /// Day-based counterpart of UpdateStartEnd. It uses the same GET and cast, and calls
        /// SetDays only after the fetched LeaveDTO is on the model.
        /// </summary>
        public async Task<IActionResult> Update(String absenteeId)
        {
            LeaveModel model = new LeaveModel();

            model._AbsenceTypeList = absenceTypeFacade.GetAllAbsenceTypes();
            model._selectedAbsenceType = absenceTypeFacade.GetAbsenceType(1);

            WebApiTestUtils utils = new WebApiTestUtils();
            Dictionary<string, List<string>> headers = utils.GetAuthenticationHeaderParams(HttpContext.Session);
            RestRequestParameter requestParams = new RestRequestParameter(
                TestConstants.WebApiURL + "/api/v1/leaves/get_by_absentee_id/" + absenteeId,
                HttpMethod.Get, null, null, "object", headers);
            RestServiceCallResponse responseTask = await client.CallRestServiceAsync<LeaveDTO>(requestParams);
            RestServiceCallResponse response = responseTask;

            model.LeaveDTO = (LeaveDTO) response._Object;
            model.SetDays();

            return PartialView("PartialViews/_Absentee/_UpsertAbsentee", model);
        }

        /// <summary>
        /// Approves one leave request by id with a body-less POST. Success needs both HasSucceeded
        /// and status 200, so a 204 reply, for example, falls into the error branch.
        /// </summary>
        public async Task<IActionResult> ApproveRequest(int absenteeId)
        {
            WebApiTestUtils utils = new WebApiTestUtils();
            Dictionary<string, List<string>> headers = utils.GetAuthenticationHeaderParams(HttpContext.Session);
            RestRequestParameter requestParams = new RestRequestParameter(
                TestConstants.WebApiURL + "/api/v1/leaves/approve_request_by_leaveId/" + absenteeId,
                HttpMethod.Post, null, null, "message", headers);
            RestServiceCallResponse responseTask = await client.CallRestServiceAsync<StatusCodeResult>(requestParams);
            RestServiceCallResponse response = responseTask;

            AjaxResponseModel responseAjax = new AjaxResponseModel();
            if (response.HasSucceeded && response.ResponseHttpStatus == System.Net.HttpStatusCode.OK)
            {
                responseAjax.IsSuccessful = true;
                responseAjax.Message = _localizer.Get("OperationSuccessful");
                return Json(responseAjax);
            }
            else
            {
                responseAjax.IsSuccessful = false;
                // Error?.Message is null when Error is null, and string concatenation treats null
                // as empty, so the message is then only the localized text.
                responseAjax.Message = _localizer.Get("ErrorDuringOperation") + response.Error?.Message;
                return Json(responseAjax);
            }
        }

        /// <summary>
        /// Withdraws a pending cancellation with a POST to remove_cancellation_by_leaveId and
        /// reports the result as JSON in the same way as ApproveRequest.
        /// </summary>
        public async Task<IActionResult> RemoveCancellationRequest(int absenteeId)
        {
            WebApiTestUtils utils = new WebApiTestUtils();
            Dictionary<string, List<string>> headers = utils.GetAuthenticationHeaderParams(HttpContext.Session);
            RestRequestParameter requestParams = new RestRequestParameter(
                TestConstants.WebApiURL + "/api/v1/leaves/remove_cancellation_by_leaveId/" + absenteeId,
                HttpMethod.Post, null, null, "message", headers);
            RestServiceCallResponse responseTask = await client.CallRestServiceAsync<StatusCodeResult>(requestParams);
            RestServiceCallResponse response = responseTask;

            AjaxResponseModel responseAjax = new AjaxResponseModel();
            if (response.HasSucceeded && response.ResponseHttpStatus == System.Net.HttpStatusCode.OK)
            {
                responseAjax.IsSuccessful = true;
                responseAjax.Message = _localizer.Get("OperationSuccessful");
                return Json(responseAjax);
            }
            else
            {
                responseAjax.IsSuccessful = false;
                responseAjax.Message = _localizer.Get("ErrorDuringOperation") + response.Error?.Message;
                return Json(responseAjax);
            }
        }


        /// <summary>
        /// Reverts a rejection with a POST to remove_rejection_by_leaveId. The endpoint and the
        /// JSON result are the same as in RejectionRequestWithdrawConfirmation.
        /// </summary>
        public async Task<IActionResult> RemoveRejection(int absenteeId)
        {
            WebApiTestUtils utils = new WebApiTestUtils();
            Dictionary<string, List<string>> headers = utils.GetAuthenticationHeaderParams(HttpContext.Session);
            RestRequestParameter requestParams = new RestRequestParameter(
                TestConstants.WebApiURL + "/api/v1/leaves/remove_rejection_by_leaveId/" + absenteeId,
                HttpMethod.Post, null, null, "message", headers);
            RestServiceCallResponse responseTask = await client.CallRestServiceAsync<StatusCodeResult>(requestParams);
            RestServiceCallResponse response = responseTask;

            AjaxResponseModel responseAjax = new AjaxResponseModel();
            if (response.HasSucceeded && response.ResponseHttpStatus == System.Net.HttpStatusCode.OK)
            {
                responseAjax.IsSuccessful = true;
                responseAjax.Message = _localizer.Get("OperationSuccessful");
                return Json(responseAjax);
            }
            else
            {
                responseAjax.IsSuccessful = false;
                responseAjax.Message = _localizer.Get("ErrorDuringOperation") + response.Error?.Message;
                return Json(responseAjax);
            }
        }

        /// <summary>
        /// Bulk supervisor action. It maps the button action and the leave state shared by the
        /// selection to an operation name, then sends list and that name as two path segments.
        /// Trace: action "Cancel" with selectedLeaveState equal to (int)LeaveState.UsedApproved
        /// gives "CancelUsedApproved".
        /// </summary>
        public async Task<IActionResult> MultipleOperation(string action, string list, int selectedLeaveState)
        {
            // Any action and state pair not matched below leaves this empty, and the request is
            // still sent with the empty value.
            string approvalState = "";
            if (action == "Approve")
            {
                if (selectedLeaveState == (int) LeaveDTO.LeaveState.Requested)
                {
                    approvalState = "ApproveRequest";
                }
                else if (selectedLeaveState == (int) LeaveDTO.LeaveState.UsedUnapproved)
                {
                    approvalState = "ApproveUsed";
                }
                else if (selectedLeaveState == (int) LeaveDTO.LeaveState.CancellationRequest)
                {
                    approvalState = "ApproveCancellation";
                }
            }
            else if (action == "Reject")
            {
                // Reject is mapped only for leaves in the Requested state.
                if (selectedLeaveState == (int) LeaveDTO.LeaveState.Requested)
                {
                    approvalState = "RejectRequest";
                }
            }
            else if (action == "MakeUsage")
            {
                if (selectedLeaveState == (int) LeaveDTO.LeaveState.Approved)
                {
                    approvalState = "MakeUsage";
                }
            }
            else if (action == "Cancel")
            {
                if (selectedLeaveState == (int) LeaveDTO.LeaveState.Approved)
                {
                    approvalState = "CancelAbsence";
                }
                else if (selectedLeaveState == (int) LeaveDTO.LeaveState.UsedApproved)
                {
                    approvalState = "CancelUsedApproved";
                }
            }
            else if (action == "RotateBack")
            {
                // RotateBack picks the reverse operation from the current state: Rejected,
                // CancellationRequest or CancellationApproved.
                if (selectedLeaveState == (int) LeaveDTO.LeaveState.Rejected)
                {
                    approvalState = "RemoveRejection";
                }
                else if (selectedLeaveState == (int) LeaveDTO.LeaveState.CancellationRequest)
                {
                    approvalState = "RemoveCancellation";
                }
                else if (selectedLeaveState == (int) LeaveDTO.LeaveState.CancellationApproved)
                {
                    approvalState = "RemoveCancellationConfirmation";
                }
            }

            WebApiTestUtils utils = new WebApiTestUtils();
            Dictionary<string, List<string>> headers = utils.GetAuthenticationHeaderParams(HttpContext.Session);
            // list is placed into the path exactly as the caller sent it, and approvalState
            // follows it after a slash.
            RestRequestParameter requestParams = new RestRequestParameter(
                TestConstants.WebApiURL + "/api/v1/leaves/multiple_operation_by_supervisor/" + list + "/" + approvalState,
                HttpMethod.Post, null, null, "message", headers);
            RestServiceCallResponse responseTask = await client.CallRestServiceAsync<StatusCodeResult>(requestParams);
            RestServiceCallResponse response = responseTask;

            AjaxResponseModel responseAjax = new AjaxResponseModel();
            if (response.HasSucceeded && response.ResponseHttpStatus == System.Net.HttpStatusCode.OK)
            {
                responseAjax.IsSuccessful = true;
                responseAjax.Message = _localizer.Get("OperationSuccessful");
                return Json(responseAjax);
            }
            else
            {
                responseAjax.IsSuccessful = false;
                responseAjax.Message = _localizer.Get("ErrorDuringOperation") + response.Error?.Message;
                return Json(responseAjax);
            }
        }

        /// <summary>
        /// Saves the day-based form by posting the DTO as JSON to update_realisation.
        /// AbsenceTypeIdTemp is copied into AbsenceTypeId before serialization, so the API receives
        /// the type the form bound to the temp field.
        /// </summary>
        public async Task<IActionResult> Upsert(LeaveDTO dto)
        {
            dto.AbsenceTypeId = dto.AbsenceTypeIdTemp;
            WebApiTestUtils utils = new WebApiTestUtils();
            Dictionary<string, List<string>> headers = utils.GetAuthenticationHeaderParams(HttpContext.Session);
            // Task.Run moves serialization to a thread-pool thread; the awaited string is the same
            // one a direct SerializeObject call would return.
            String serializedDto = await Task.Run(() => JsonConvert.SerializeObject(dto));
            StringContent content = new StringContent(serializedDto, Encoding.UTF8, "application/json");
            RestRequestParameter requestParams = new RestRequestParameter(
                TestConstants.WebApiURL + "/api/v1/leaves/update_realisation",
                HttpMethod.Post, null, content, "message", headers);
            RestServiceCallResponse responseTask = await client.CallRestServiceAsync<StatusCodeResult>(requestParams);
            RestServiceCallResponse response = responseTask;

            // Both branches redirect to List; only a success (HasSucceeded and status 200) adds a
            // notification.
            if (response.HasSucceeded && response.ResponseHttpStatus == System.Net.HttpStatusCode.OK)
            {
                AddSuccessNotification(_localizer.Get("OperationSuccessful"));
                return RedirectToAction("List", "Leave");
            }
            else
            {
                return RedirectToAction("List", "Leave");
            }
        }

        /// <summary>
        /// Start/end counterpart of Upsert. It makes the same AbsenceTypeIdTemp copy and
        /// serialization but posts to set_absentee_used.
        /// </summary>
        public async Task<IActionResult> UpsertStartEnd(LeaveDTO dto)
        {
            dto.AbsenceTypeId = dto.AbsenceTypeIdTemp;
            WebApiTestUtils utils = new WebApiTestUtils();
            Dictionary<string, List<string>> headers = utils.GetAuthenticationHeaderParams(HttpContext.Session);
            String serializedDto = await Task.Run(() => JsonConvert.SerializeObject(dto));
            StringContent content = new StringContent(serializedDto, Encoding.UTF8, "application/json");
            RestRequestParameter requestParams = new RestRequestParameter(
                TestConstants.WebApiURL + "/api/v1/leaves/set_absentee_used",
                HttpMethod.Post, null, content, "message", headers);
            RestServiceCallResponse responseTask = await client.CallRestServiceAsync<StatusCodeResult>(requestParams);
            RestServiceCallResponse response = responseTask;

            if (response.HasSucceeded && response.ResponseHttpStatus == System.Net.HttpStatusCode.OK)
            {
                AddSuccessNotification(_localizer.Get("OperationSuccessful"));
                return RedirectToAction("List", "Leave");
            }
            else
            {
                return RedirectToAction("List", "Leave");
            }
        }

        /// <summary>
        /// Stores each uploaded multipart file under App_Data in the content root. It returns empty
        /// content whether files is null, empty or filled.
        /// </summary>
        [HttpPost]
        public async Task<ActionResult> UploadFiles(IList<IFormFile> files)
        {
            if (files != null)
            {
                foreach (var file in files)
                {
                    var parsedContentDisposition = ContentDispositionHeaderValue.Parse(file.ContentDisposition);
                    // The quotes around the disposition file name are trimmed, and
                    // Path.GetFileName keeps only the last path segment, so any directory part
                    // sent by the client is dropped.
                    var filename = Path.GetFileName(parsedContentDisposition.FileName.ToString().Trim('"'));
                    // The "N" format gives 32 hex digits with no hyphens. Because each upload gets
                    // a new prefix, two uploads with the same name get different paths, and
                    // FileMode.Create does not overwrite an earlier file.
                    var filePath = Path.Combine(_hostingEnvironment.ContentRootPath, "App_Data", Guid.NewGuid().ToString("N") + "_" + filename);
                    // CreateDirectory does nothing when App_Data already exists and creates it on
                    // the first upload.
                    Directory.CreateDirectory(Path.GetDirectoryName(filePath));
                    using (var fileStream = new FileStream(filePath, FileMode.Create))
                    {
                        await file.CopyToAsync(fileStream);
                    }
                }
            }
            return Content("");
        }
    }
}
