/*
 * Handles leave records for the HR web UI by forwarding each action to a Web API and turning the
 * response into a view, a redirect or a JSON message. Every action reads authentication header
 * parameters from the session through WebApiTestUtils, builds a RestRequestParameter with the API
 * URL and awaits client.CallRestServiceAsync. Edit and EditMyTeam load a leave, seed its
 * realisation fields from the requested ones when realisation dates are missing, and pick a view
 * by state name. The Validate actions restore ids from the Temp fields the edit views carry, send
 * the leave as JSON and return the API's text with quotes stripped. The write actions redirect to
 * the leave list and add a success notification only when the call succeeded with status 200.
 */
using ObreVio.Services.Client;
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;
using ObreVio.Objects.Attributes;
using ObreVio.Objects.Domain.Absentee;
using ObreVio.Objects.Enums;
using ObreVio.Resources;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Newtonsoft.Json;

namespace ObreVio.B2E.UI.Controllers.HRController
{
    public partial class LeaveController : LHrController
    {

        /// <summary>
        /// Deletes an absentee plan by id with an HTTP DELETE and always redirects to the leave
        /// list. Success needs both HasSucceeded and an exact 200 status, so any other status, 204
        /// included, takes the error branch.
        /// </summary>
        [HttpPost]
        public async Task<IActionResult> DeletePlanAsync(int absenteePlanId)
        {
            WebApiTestUtils wutils = new WebApiTestUtils();
            var authenticationHeaderParams = wutils.GetAuthenticationHeaderParams(HttpContext.Session);

            RestRequestParameter parameters = new RestRequestParameter(TestConstants.WebApiURL + "/api/v1/leaves/absentee_plans/" + absenteePlanId.ToString(),
                HttpMethod.Delete, null, null, "message", authenticationHeaderParams);

            RestServiceCallResponse result = await client.CallRestServiceAsync<StatusCodeResult>(parameters);
            if (result.HasSucceeded && result.ResponseHttpStatus == System.Net.HttpStatusCode.OK)
            {
                AddSuccessNotification(_localizer.Get("OperationSuccessful"));
                return RedirectToAction("List", "Leave");
            }

            // The error text is the localized prefix followed by the API error message. When Error
            // is null, the null-conditional yields null, which string concatenation treats as
            // empty, so only the prefix remains.
            AddErrorNotification(_localizer.Get("OperationFailed") + result.Error?.Message);
            return RedirectToAction("List", "Leave");

        }


        /// <summary>
        /// Loads a leave for the current user's edit form. The state picks both the endpoint and
        /// the view name: Planned reads from absentee_plans, any other state reads from leaves, and
        /// state Requested renders the view "EditRequested".
        /// </summary>
        public async Task<IActionResult> Edit(int leaveId, LeaveStateEnum state)
        {
            WebApiTestUtils wutils = new WebApiTestUtils();
            var authenticationHeaderParams = wutils.GetAuthenticationHeaderParams(HttpContext.Session);
            string apiUrl;
            if (state == LeaveStateEnum.Planned)
                apiUrl = TestConstants.WebApiURL + "/api/v1/leaves/absentee_plans/" + leaveId.ToString();
            else
                apiUrl = TestConstants.WebApiURL + "/api/v1/leaves/" + leaveId.ToString();
            RestRequestParameter parameters = new RestRequestParameter(apiUrl, HttpMethod.Get, null, null, "message", authenticationHeaderParams);
            RestServiceCallResponse result = await client.CallRestServiceAsync<LeaveDTO>(parameters);

            // The cast assumes the lookup returned a LeaveDTO; a failed call with no result is
            // reported as a notification and the user is sent back to the list.
            var dto = (LeaveDTO)result.ResultObject;
            if (dto == null)
            {
                AddErrorNotification(_localizer.Get("OperationFailed") + result.Error?.Message);
                return RedirectToAction("List", "Leave");
            }
            // Copying the id into AbsenceTypeIdTemp gives the posted form a second source for it.
            // ValidateLeave and EditRequested fall back to it when AbsenceTypeId is missing, and
            // UpdateStateToUsed, UpdateRealisation and RemoveRealisation overwrite AbsenceTypeId
            // with it unconditionally.
            dto.AbsenceTypeIdTemp = dto.AbsenceTypeId;
            // If either realisation date is null, every realisation field is seeded from its
            // requested counterpart, so the form opens with the requested values. Otherwise the
            // stored realisation values are kept and only the duration type label is recomputed.
            if (dto.RealisationBeginDate == null || dto.RealisationBackToWorkDate == null)
            {
                dto.RealisationBeginDate = dto.BeginDate;
                dto.RealisationBackToWorkDate = dto.BackToWorkDate;
                dto.RealisationDays = dto.RequestedDays;
                dto.RealisationHours = dto.RequestedHours;
                dto.RealMinute = dto.RequestedMinute;
                dto.RealisationDurationType = dto.RequestedDurationType;
                dto.RealBeginTime = dto.RequestBeginTime;
                dto.RealEndTime = dto.RequestEndTime;

            }
            else
            {

                // The label comes from the first positive amount, checking days, then hours, then
                // falling back to minutes. For example, RealisationDays 0 with RealisationHours 3
                // gives the translated "Hour", and all zeros give "Minute". The text comes from
                // LLanguageResource.Translate here, while EditMyTeam uses _localizer.
                if (dto.RealisationDays > 0)
                {
                    dto.RealisationDurationType = LLanguageResource.Translate("Day");
                }
                else if (dto.RealisationHours > 0)
                {
                    dto.RealisationDurationType = LLanguageResource.Translate("Hour");

                }
                else
                {
                    dto.RealisationDurationType = LLanguageResource.Translate("Minute");

                }
            }
            // Only Requested leaves ask the API whether the absence comes from an absentee plan.
            // The bool result is unboxed straight into IsComeFromPlan.
            if (state == LeaveStateEnum.Requested)
            {
                RestRequestParameter plp = new RestRequestParameter(TestConstants.WebApiURL + "/api/v1/leaves/is_absentee_comes_from_absentee_plan/" + leaveId.ToString(), HttpMethod.Get, null, null, "message", authenticationHeaderParams);
                RestServiceCallResponse plr = await client.CallRestServiceAsync<bool>(plp);
                dto.IsComeFromPlan = (bool)plr.ResultObject;
            }
            // result.ResultObject is the same object as dto, so the view receives the adjusted
            // fields. The absence type's DailyOrHourly value goes to ViewBag as an int.
            ViewBag.DailyOrHourlyInt = (int)((LeaveDTO)result.ResultObject).AbsenceType.DailyOrHourly;
            return View("Edit" + state.ToString(), result.ResultObject);

        }

        /// <summary>
        /// Loads a team member's leave from the leaves endpoint with the same seeding as Edit, and
        /// also keeps EmployeeIdTemp. The view name joins "MyTeam", actionText and the state, so
        /// actionText "Approve" with state Requested gives "MyTeamApproveRequested".
        /// </summary>
        public async Task<IActionResult> EditMyTeam(int leaveId, LeaveStateEnum state, string actionText)
        {
            WebApiTestUtils wutils = new WebApiTestUtils();
            var authenticationHeaderParams = wutils.GetAuthenticationHeaderParams(HttpContext.Session);
            RestRequestParameter parameters = new RestRequestParameter(TestConstants.WebApiURL + "/api/v1/leaves/" + leaveId.ToString(),
                HttpMethod.Get, null, null, "message", authenticationHeaderParams);
            var result = await client.CallRestServiceAsync<LeaveDTO>(parameters);
            var dto = (LeaveDTO)result.ResultObject;
            if (dto == null)
            {
                AddErrorNotification(_localizer.Get("OperationFailed") + result.Error?.Message);
                return RedirectToAction("List", "Leave");
            }
            dto.AbsenceTypeIdTemp = dto.AbsenceTypeId;
            dto.EmployeeIdTemp = dto.EmployeeId;

            if (dto.RealisationBeginDate == null || dto.RealisationBackToWorkDate == null)
            {
                dto.RealisationBeginDate = dto.BeginDate;
                dto.RealisationBackToWorkDate = dto.BackToWorkDate;
                dto.RealisationDays = dto.RequestedDays;
                dto.RealisationHours = dto.RequestedHours;
                dto.RealMinute = dto.RequestedMinute;
                dto.RealisationDurationType = dto.RequestedDurationType;
                dto.RealBeginTime = dto.RequestBeginTime;
                dto.RealEndTime = dto.RequestEndTime;

            }
            else
            {
                // Unlike Edit, this branch only tells days from hours. Zero days yields "Hour"
                // even when only minutes are set.
                if (dto.RealisationDays > 0)
                {
                    dto.RealisationDurationType = _localizer.Get("Day");
                }
                else
                {
                    dto.RealisationDurationType = _localizer.Get("Hour");

                }
            }

            return View("MyTeam" + actionText + state.ToString(), result.ResultObject);
        }

        /// <summary>
        /// Loads the leave and passes it to the action's default view. There is no null check here,
        /// so a lookup that returns no result renders the view with a null model.
        /// </summary>
        public async Task<ActionResult> MyTeamApproveRequested(int leaveId)
        {
            WebApiTestUtils wutils = new WebApiTestUtils();
            var authenticationHeaderParams = wutils.GetAuthenticationHeaderParams(HttpContext.Session);
            RestRequestParameter parameters = new RestRequestParameter(TestConstants.WebApiURL + "/api/v1/leaves/" + leaveId.ToString(),
                HttpMethod.Get, null, null, "message", authenticationHeaderParams);
            var result = await client.CallRestServiceAsync<LeaveDTO>(parameters);
            var dto = (LeaveDTO)result.ResultObject;

            return View(dto);
        }

        /// <summary>
        /// Asks the API to validate a leave without saving it and returns the API's message as
        /// JSON. All adjustments to dto happen before serialization, because the serialized dto is
        /// what the API sees.
        /// </summary>
        [HttpPost]
        public async Task<JsonResult> ValidateLeave(LeaveDTO dto)
        {
            // A null or zero AbsenceTypeId counts as not selected and is replaced by the Temp copy
            // set in Edit or EditMyTeam. A zero EmployeeId is handled the same way on the next
            // line.
            if (dto.AbsenceTypeId == null || dto.AbsenceTypeId == 0)
                dto.AbsenceTypeId = dto.AbsenceTypeIdTemp;
            if (dto.EmployeeId == 0)
                dto.EmployeeId = dto.EmployeeIdTemp;
            // For a plan, LeaveId is cleared to 0, so the API receives the data without an
            // existing leave id.
            if (dto.IsPlan == true)
                dto.LeaveId = 0;
            // When the leave is measured in hours or minutes, Duration is cleared. For example,
            // RequestedHours 2 sends Duration 0, while RequestedHours 0 with RequestedMinute null
            // leaves Duration as posted.
            if (dto.RequestedHours > 0 || (dto.RequestedMinute != null && dto.RequestedMinute > 0))
            {
                dto.Duration = 0;
            }

            WebApiTestUtils wutils = new WebApiTestUtils();
            var authenticationHeaderParams = wutils.GetAuthenticationHeaderParams(HttpContext.Session);

            // Serialization runs on a thread pool thread through Task.Run. The JSON is then
            // wrapped as a UTF-8 application/json body.
            string keyValuePairs = await Task.Run(()=> JsonConvert.SerializeObject(dto));

            HttpContent postContent = new StringContent(keyValuePairs, System.Text.Encoding.UTF8, "application/json");
            // The JSON body travels with an HttpMethod.Get request to validate_leave, and the
            // response is read as a string.
            RestRequestParameter leaveParameter = new RestRequestParameter(TestConstants.WebApiURL + "/api/v1/leaves/validate_leave", HttpMethod.Get, null, postContent, "message", authenticationHeaderParams);
            var leaveResult = await client.CallRestServiceAsync<string>(leaveParameter);
            var leaveSuccess = (string)leaveResult.ResultObject;
            // A failed validation call with no result returns the failure text as the message.
            if (leaveSuccess == null)
                return Json(_localizer.Get("OperationFailed") + leaveResult.Error?.Message);
            // Every double quote is removed from the returned text, so a JSON-quoted reply such as
            // "\"OK\"" reaches the page as OK.
            leaveSuccess = leaveSuccess.Replace("\"", "");

            return Json(leaveSuccess);
        }
        /// <summary>
        /// Works like ValidateLeave but sends only the root's AbsenteePlanDTO to validate_plan. It
        /// applies no id or duration adjustments first.
        /// </summary>
        [HttpPost]
        public async Task<JsonResult> ValidatePlan(LeaveRootDTO dto)
        {
            WebApiTestUtils wutils = new WebApiTestUtils();
            var authenticationHeaderParams = wutils.GetAuthenticationHeaderParams(HttpContext.Session);
            string keyValuePairs = await Task.Run(()=>JsonConvert.SerializeObject(dto.AbsenteePlanDTO));
            HttpContent postContent = new StringContent(keyValuePairs, System.Text.Encoding.UTF8, "application/json");
            RestRequestParameter leaveParameter = new RestRequestParameter(TestConstants.WebApiURL + "/api/v1/leaves/validate_plan", HttpMethod.Get, null, postContent, "message", authenticationHeaderParams);
            var leaveResult = await client.CallRestServiceAsync<string>(leaveParameter);
            var leaveSuccess = (string)leaveResult.ResultObject;
            if (leaveSuccess == null)
                return Json(_localizer.Get("OperationFailed") + leaveResult.Error?.Message);
            leaveSuccess = leaveSuccess.Replace("\"", "");

            return Json(leaveSuccess);
        }
        /// <summary>
        /// Applies ValidateLeave's absence type and duration rules to the root's LeaveDTO and sends
        /// only that inner object to validate_leave. Unlike ValidateLeave, it neither restores
        /// EmployeeId nor clears LeaveId for plans.
        /// </summary>
        [HttpPost]
        public async Task<JsonResult> ValidateLeaveWithRoot(LeaveRootDTO dto)
        {
            if (dto.LeaveDTO.AbsenceTypeId == null || dto.LeaveDTO.AbsenceTypeId == 0)
                dto.LeaveDTO.AbsenceTypeId = dto.LeaveDTO.AbsenceTypeIdTemp;

            if (dto.LeaveDTO.RequestedHours > 0 || (dto.LeaveDTO.RequestedMinute != null && dto.LeaveDTO.RequestedMinute > 0))
            {
                dto.LeaveDTO.Duration = 0;
            }

            WebApiTestUtils wutils = new WebApiTestUtils();
            var authenticationHeaderParams = wutils.GetAuthenticationHeaderParams(HttpContext.Session);
            string keyValuePairs = await Task.Run(()=> JsonConvert.SerializeObject(dto.LeaveDTO));
            HttpContent postContent = new StringContent(keyValuePairs, System.Text.Encoding.UTF8, "application/json");
            RestRequestParameter leaveParameter = new RestRequestParameter(TestConstants.WebApiURL + "/api/v1/leaves/validate_leave", HttpMethod.Get, null, postContent, "message", authenticationHeaderParams);
            var leaveResult = await client.CallRestServiceAsync<string>(leaveParameter);
            var leaveSuccess = (string)leaveResult.ResultObject;
            if (leaveSuccess == null)
                return Json(_localizer.Get("OperationFailed") + leaveResult.Error?.Message);
            leaveSuccess = leaveSuccess.Replace("\"", "");

            return Json(leaveSuccess);

        }

        /// <summary>
        /// Saves an edited leave with a PUT to leaves/{LeaveId}. AbsenceTypeId is restored only
        /// when it is missing and the Temp copy has a value, and EmployeeId only when it is 0 and
        /// the Temp copy is non-zero.
        /// </summary>
        [HttpPost]
        public async Task<IActionResult> EditRequested(LeaveDTO dto, int tabIndex = 0)
        {
            if (!dto.AbsenceTypeId.HasValue)
            {
                if (dto.AbsenceTypeIdTemp.HasValue)
                {
                    dto.AbsenceTypeId = dto.AbsenceTypeIdTemp;
                }
            }
            if (dto.EmployeeId == 0 && dto.EmployeeIdTemp != 0)
            {
                dto.EmployeeId = dto.EmployeeIdTemp;
            }
            WebApiTestUtils wutils = new WebApiTestUtils();
            var authenticationHeaderParams = wutils.GetAuthenticationHeaderParams(HttpContext.Session);

            string keyValuePairs = await Task.Run(()=> JsonConvert.SerializeObject(dto));

            HttpContent postContent = new StringContent(keyValuePairs, System.Text.Encoding.UTF8, "application/json");
            RestRequestParameter parameters = new RestRequestParameter(TestConstants.WebApiURL + "/api/v1/leaves/" + dto.LeaveId.ToString(), HttpMethod.Put, null, postContent, "message", authenticationHeaderParams);

            RestServiceCallResponse result = await client.CallRestServiceAsync<StatusCodeResult>(parameters);
            if (result.HasSucceeded && result.ResponseHttpStatus == System.Net.HttpStatusCode.OK)
            {
                AddSuccessNotification(_localizer.Get("OperationSuccessful"));
                // tabIndex is passed on as selectedTabIndex in both outcomes, so the list can
                // reopen the tab the edit started from.
                return RedirectToAction("List", "Leave", new { selectedTabIndex = tabIndex });
            }

            // The failure message here uses the "ErrorDuringOperation" text rather than the
            // "OperationFailed" text the other actions use.
            AddErrorNotification(_localizer.Get("ErrorDuringOperation") + result.Error?.Message);
            return RedirectToAction("List", "Leave", new { selectedTabIndex = tabIndex });
        }

        /// <summary>
        /// Marks a leave as used with a POST to set_absentee_used. AbsenceTypeId is always replaced
        /// by AbsenceTypeIdTemp, so a null Temp value clears it even when the form posted an id.
        /// The action redirects to the list in every case and adds a notification only on success.
        /// </summary>
        [HttpPost]
        public async Task<IActionResult> UpdateStateToUsed(LeaveDTO dto)
        {
            dto.AbsenceTypeId = dto.AbsenceTypeIdTemp;

            WebApiTestUtils wutils = new WebApiTestUtils();
            var authenticationHeaderParams = wutils.GetAuthenticationHeaderParams(HttpContext.Session);

            string keyValuePairs = await Task.Run(()=> JsonConvert.SerializeObject(dto));
            HttpContent postContent = new StringContent(keyValuePairs, System.Text.Encoding.UTF8, "application/json");
            RestRequestParameter parameters = new RestRequestParameter(TestConstants.WebApiURL + "/api/v1/leaves/set_absentee_used", HttpMethod.Post, null, postContent, "message", authenticationHeaderParams);

            RestServiceCallResponse result = await client.CallRestServiceAsync<StatusCodeResult>(parameters);
            if (result.HasSucceeded && result.ResponseHttpStatus == System.Net.HttpStatusCode.OK)
            {
                AddSuccessNotification(_localizer.Get("OperationSuccessful"));
                return RedirectToAction("List", "Leave");
            }

            return RedirectToAction("List", "Leave");
        }

        /// <summary>
        /// Posts the leave to update_realisation, following the same pattern as UpdateStateToUsed:
        /// it unconditionally takes the absence type id from the Temp field and redirects either
        /// way.
        /// </summary>
        [HttpPost]
        public async Task<IActionResult> UpdateRealisation(LeaveDTO dto)
        {

            dto.AbsenceTypeId = dto.AbsenceTypeIdTemp;

            WebApiTestUtils wutils = new WebApiTestUtils();
            var authenticationHeaderParams = wutils.GetAuthenticationHeaderParams(HttpContext.Session);

            string keyValuePairs = await Task.Run(()=> JsonConvert.SerializeObject(dto));

            HttpContent postContent = new StringContent(keyValuePairs, System.Text.Encoding.UTF8, "application/json");
            RestRequestParameter parameters = new RestRequestParameter(TestConstants.WebApiURL + "/api/v1/leaves/update_realisation", HttpMethod.Post, null, postContent, "message", authenticationHeaderParams);

            RestServiceCallResponse result = await client.CallRestServiceAsync<StatusCodeResult>(parameters);
            if (result.HasSucceeded && result.ResponseHttpStatus == System.Net.HttpStatusCode.OK)
            {
                AddSuccessNotification(_localizer.Get("OperationSuccessful"));
                return RedirectToAction("List", "Leave");
            }

            return RedirectToAction("List", "Leave");

        }

        /// <summary>
        /// Posts the leave to remove_realisation, following the same pattern as UpdateRealisation.
        /// On failure it adds no notification.
        /// </summary>
        [HttpPost]
        public async Task<IActionResult> RemoveRealisation(LeaveDTO dto)
        {

            dto.AbsenceTypeId = dto.AbsenceTypeIdTemp;

            WebApiTestUtils wutils = new WebApiTestUtils();
            var authenticationHeaderParams = wutils.GetAuthenticationHeaderParams(HttpContext.Session);

            string keyValuePairs = await Task.Run(()=> JsonConvert.SerializeObject(dto));

            HttpContent postContent = new StringContent(keyValuePairs, System.Text.Encoding.UTF8, "application/json");
            RestRequestParameter parameters = new RestRequestParameter(TestConstants.WebApiURL + "/api/v1/leaves/remove_realisation", HttpMethod.Post, null, postContent, "message", authenticationHeaderParams);

            RestServiceCallResponse result = await client.CallRestServiceAsync<StatusCodeResult>(parameters);
            if (result.HasSucceeded && result.ResponseHttpStatus == System.Net.HttpStatusCode.OK)
            {
                AddSuccessNotification(_localizer.Get("OperationSuccessful"));
                return RedirectToAction("List", "Leave");
            }

            return RedirectToAction("List", "Leave");

        }
    }
}
