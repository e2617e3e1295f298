/*
 * Inbox actions of the leave controller forward each leave operation to the Web API under
 * /api/v1/leaves and turn the outcome into a redirect or a JSON result. Each action builds
 * authentication headers from the session through WebApiTestUtils, wraps them with the target URL
 * in a RestRequestParameter, and sends it through the shared client field. JSON actions fill an
 * AjaxResponseModel for callers that stay on the page. Redirecting actions post a success or error
 * notification and return to Leave/List on a chosen tab. Success needs both HasSucceeded and one
 * exact HTTP status.
 */
using ObreVio.Lib;
using ObreVio.Services.Client;
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using JsonSubTypes;
using ObreVio.B2E.UI.Models;
using ObreVio.Objects;
using ObreVio.Objects.Attributes;
using ObreVio.Objects.Domain;
using ObreVio.Objects.Domain.Absentee;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using Newtonsoft.Json;

namespace ObreVio.B2E.UI.Controllers.HRController
{
	public partial class LeaveController : LHrController
    {
		[HttpPost]
		public async Task<IActionResult> MyTeamAdd(LeaveRootDTO dto)
		{
			// A TypeId of 0 counts as unset and is replaced with 1 before the request is built.
			if (dto.TypeId == 0)
				dto.TypeId = 1;
			// Any positive hours or minutes value clears Duration, so the hour and minute fields
			// alone carry the length; RequestedHours 2 with Duration 1 is sent with Duration 0.
			// LeaveDTO must be non-null when this line runs.
			if (dto.LeaveDTO.RequestedHours > 0 || dto.LeaveDTO.RequestedMinute > 0)
			{
				dto.LeaveDTO.Duration = 0;
			}
			var utils = new WebApiTestUtils();
			var headerParams = utils.GetAuthenticationHeaderParams(this.HttpContext.Session);
			// The whole DTO, including the adjusted TypeId and Duration, is serialised on a
			// thread-pool task and sent as a UTF-8 application/json body.
			var postJson = await Task.Run(() => JsonConvert.SerializeObject(dto));
			var data = postJson;
			var request = new StringContent(data, Encoding.UTF8, "application/json");
			var param = new RestRequestParameter(TestConstants.WebApiURL + "/api/v1/leaves/myteam_add", HttpMethod.Post, null, request, "message", headerParams);

			var response = await client.CallRestServiceAsync<StatusCodeResult>(param);

			ViewBag.SelectedTabIndex = 1;
			// Only 201 Created counts as success here; any other status, even 200 OK, takes the
			// error path.
			if (response.HasSucceeded && response.ResponseHttpStatus == System.Net.HttpStatusCode.Created)
			{
				AddSuccessNotification(_localizer["OperationSuccessful"]);
				// Both outcomes return to tab 1 of the list; only the notification differs.
				return RedirectToAction("List", "Leave", new { selectedTabIndex = 1 });
			}

			// Any API error message is appended after the localized text; a null Error appends
			// nothing, since concatenating null with a string leaves the string unchanged.
			AddErrorNotification(_localizer["ErrorOnAbsenceRequest"] + response.Error?.Message);
			return RedirectToAction("List", "Leave", new { selectedTabIndex = 1 });
		}

		[HttpPost]
		public async Task<JsonResult> CancelFromInbox(int absenteeId)
		{
			var utils = new WebApiTestUtils();
			var headerParams = utils.GetAuthenticationHeaderParams(this.HttpContext.Session);
			// The absentee id becomes the last path segment, and the POST carries no body.
			var param = new RestRequestParameter(TestConstants.WebApiURL + "/api/v1/leaves/cancellation_confirmation/" + absenteeId.ToString(), HttpMethod.Post, null, null, "message", headerParams);

			var response = await client.CallRestServiceAsync<StatusCodeResult>(param);

			var r = new AjaxResponseModel();
			// These id-based actions need 200 OK; a 201 or any other status is reported as an
			// error with the API message appended.
			if (response.HasSucceeded && response.ResponseHttpStatus == System.Net.HttpStatusCode.OK)
			{
				r.IsSuccessful = true;
				r.Message = _localizer["OperationSuccessful"];
				return Json(r);
			}

			r.IsSuccessful = false;
			r.Message = _localizer["ErrorDuringOperation"] + response.Error?.Message;
			return Json(r);
		}

		[HttpPost]
		public async Task<JsonResult> AcceptAsSupervisor(int absenteeId)
		{
			var utils = new WebApiTestUtils();
			var headerParams = utils.GetAuthenticationHeaderParams(this.HttpContext.Session);
			// The same call pattern targets the supervisor acceptance endpoint for the given
			// absentee id.
			var param = new RestRequestParameter(TestConstants.WebApiURL + "/api/v1/leaves/accept_as_supervisor/" + absenteeId.ToString(), HttpMethod.Post, null, null, "message", headerParams);

			var response = await client.CallRestServiceAsync<StatusCodeResult>(param);

			var r = new AjaxResponseModel();
			if (response.HasSucceeded && response.ResponseHttpStatus == System.Net.HttpStatusCode.OK)
			{
				r.IsSuccessful = true;
				r.Message = _localizer["OperationSuccessful"];
				return Json(r);
			}

			r.IsSuccessful = false;
			r.Message = _localizer["ErrorDuringOperation"] + response.Error?.Message;
			return Json(r);
		}

		/// <summary>
		/// The result comes back as JSON for a caller that stays on the page;
		/// SetRealisationFromInbox calls the same endpoint but redirects instead.
		/// </summary>
		[HttpPost]
		public async Task<JsonResult> SetRealisation(int absenteeId)
		{
			var utils = new WebApiTestUtils();
			var headerParams = utils.GetAuthenticationHeaderParams(this.HttpContext.Session);
			var param = new RestRequestParameter(TestConstants.WebApiURL + "/api/v1/leaves/set_realisation_confirmation/" + absenteeId.ToString(), HttpMethod.Post, null, null, "message", headerParams);

			var response = await client.CallRestServiceAsync<StatusCodeResult>(param);

			var r = new AjaxResponseModel();
			if (response.HasSucceeded && response.ResponseHttpStatus == System.Net.HttpStatusCode.OK)
			{
				r.IsSuccessful = true;
				r.Message = _localizer["OperationSuccessful"];
				return Json(r);
			}

			r.IsSuccessful = false;
			r.Message = _localizer["ErrorDuringOperation"] + response.Error?.Message;
			return Json(r);
		}

		/// <summary>
		/// The caller's tabIndex decides where the user lands; tabIndex 2 redirects to List with
		/// selectedTabIndex 2 on success and on failure.
		/// </summary>
		[HttpPost]
		public async Task<IActionResult> SetRealisationFromInbox(int absenteeId,int tabIndex)
		{
			var utils = new WebApiTestUtils();
			var headerParams = utils.GetAuthenticationHeaderParams(this.HttpContext.Session);
			var param = new RestRequestParameter(TestConstants.WebApiURL + "/api/v1/leaves/set_realisation_confirmation/" + absenteeId.ToString(), HttpMethod.Post, null, null, "message", headerParams);

			var response = await client.CallRestServiceAsync<StatusCodeResult>(param);

			if (response.HasSucceeded && response.ResponseHttpStatus == System.Net.HttpStatusCode.OK)
			{
				AddSuccessNotification(_localizer["OperationSuccessful"]);
				return RedirectToAction("List", "Leave", new { selectedTabIndex = tabIndex });
			}

			AddErrorNotification(_localizer["ErrorDuringOperation"] + response.Error?.Message);
			return RedirectToAction("List", "Leave", new { selectedTabIndex = tabIndex });
			
		}

		[HttpPost]
		public async Task<JsonResult> CancelLeaveWithId(int absenteeId, int usedApproved)
		{
			var utils = new WebApiTestUtils();
			var headerParams = utils.GetAuthenticationHeaderParams(this.HttpContext.Session);
			// Both numbers become path segments; absenteeId 15 with usedApproved 1 gives
			// .../cancel_absentee_request_by_leaveId/15/1.
			var param = new RestRequestParameter(TestConstants.WebApiURL + "/api/v1/leaves/cancel_absentee_request_by_leaveId/" + absenteeId.ToString() + "/" + usedApproved.ToString(), HttpMethod.Post, null, null, "message", headerParams);

			var response = await client.CallRestServiceAsync<StatusCodeResult>(param);

			var r = new AjaxResponseModel();
			if (response.HasSucceeded && response.ResponseHttpStatus == System.Net.HttpStatusCode.OK)
			{
				r.IsSuccessful = true;
				r.Message = _localizer["OperationSuccessful"];
				return Json(r);
			}

			r.IsSuccessful = false;
			r.Message = _localizer["ErrorDuringOperation"] + response.Error?.Message;
			return Json(r);
		}

		/// <summary>
		/// This calls the same endpoint as CancelLeaveWithId, but shows the result as a
		/// notification after redirecting to the given tab.
		/// </summary>
		[HttpPost]
		public async Task<IActionResult> CancelLeaveWithIdCancelRequest(int absenteeId, int usedApproved,int tabIndex)
		{
			var utils = new WebApiTestUtils();
			var headerParams = utils.GetAuthenticationHeaderParams(this.HttpContext.Session);
			var param = new RestRequestParameter(TestConstants.WebApiURL + "/api/v1/leaves/cancel_absentee_request_by_leaveId/" + absenteeId.ToString() + "/" + usedApproved.ToString(), HttpMethod.Post, null, null, "message", headerParams);

			var response = await client.CallRestServiceAsync<StatusCodeResult>(param);

			if (response.HasSucceeded && response.ResponseHttpStatus == System.Net.HttpStatusCode.OK)
			{
				AddSuccessNotification(_localizer["OperationSuccessful"]);
				return RedirectToAction("List", "Leave", new { selectedTabIndex = tabIndex });
			}

			AddErrorNotification(_localizer["ErrorDuringOperation"] + response.Error?.Message);
			return RedirectToAction("List", "Leave", new { selectedTabIndex = tabIndex });

		}
	}
}
