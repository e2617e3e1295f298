/*
 * Forwards leave (absence) screens and actions from the web UI to a REST API and turns each API
 * reply into a redirect with a flash notification or into a JSON result for script callers. Every
 * action that calls the API follows the same path: it reads auth header values from the session
 * with WebApiTestUtils, optionally serializes a DTO to a JSON body, sends it through the shared
 * RestServiceClient, and counts the call as successful only when HasSucceeded is set and the
 * status matches the one that action expects. Session view data carries the selected tab and
 * per-tab unread counts. TempData carries a newly created absence id from AddAbsenteeAll to List.
 */
using Kendo.Mvc.Extensions;
using ObreVio.Objects.UI.KendoGrid;
using ObreVio.Services.Client;
using ObreVio.Services.Contracts;
using ObreVio.Service.Client;
using ObreVio.Objects.Dto.Notification;
using ObreVio.B2E.UI.Controllers.Converters;
using ObreVio.B2E.UI.CustomLocalizationServices;
using ObreVio.B2E.UI.Extensions;
using ObreVio.B2E.UI.Models;
using ObreVio.Objects.Attributes;
using ObreVio.Objects.Domain;
using ObreVio.Objects.Domain.Absentee;
using ObreVio.Objects.UI.ViewData;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Mvc;
using ObreVio.B2E.UI.Helpers;
using Microsoft.Extensions.Logging;
using ObreVio.Objects.Enums.Notification;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.Net;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;

namespace ObreVio.B2E.UI.Controllers.HRController
{
    /// <summary>
    /// Authorize applies to every action here, so any request from a user who is not authenticated
    /// is turned away before an action runs.
    /// </summary>
    [LMenuItemName("Leaves")]
    [Authorize]
    public class LeaveController : LHrController
    {

        /// <summary>
        /// Title comes from the localizer under the "Leaves" key, so its text follows the current
        /// culture.
        /// </summary>
        public override string PageTitle
        {
            get
            {
                return _localizer.Get("Leaves");
            }
        }

        /// <summary>
        /// CSS class name the layout uses for this page's icon.
        /// </summary>
        public override string IconClass
        {
            get
            {
                return "logo-plane-take-off";
            }
        }

        /// <summary>
        /// Always true, so the add-leave button is enabled on this controller's pages.
        /// </summary>
        public override bool IsAddLeaveButtonEnable
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// Creates a new RestServiceClient for each controller instance, and the converter here is
        /// built directly rather than injected.
        /// </summary>
        public LeaveController(IControllerLocalizerService localizer, IHostingEnvironment hostingEnvironment, ILogger<LeaveController> logger) : base(logger)
        {
            client = new RestServiceClient();
            _localizer = localizer;
            _hostingEnvironment = hostingEnvironment;
            _pagedResultToDataSourceResultConverter = new PagedResultToDataSourceResultConverter();
        }

        public ActionResult Leave()
        {
            return View();
        }

        /// <summary>
        /// A null selectedTabIndex is treated as 0 before the helper decides which tab to open.
        /// </summary>
        public async Task<IActionResult> List(int? selectedTabIndex = 0)
        {
            var model = new LeaveMenuRootDTO();

            model.SelectedTabIndex = HttpContext.Session.GetViewDataHelper().DetermineSelectedTabIndex<B2ELeaveViewData>(selectedTabIndex ?? 0);

            // Loads the session view data, fills in the unread notification counts for the Mine
            // tab and the Team tab, then writes the helper back with SetViewDataHelper so the new
            // counts are stored in the session.
            var viewDataHelper = HttpContext.Session.GetViewDataHelper();
            viewDataHelper.ViewData.Leave.MineTab.NotificationCount = await GetUnreadNotificationCountByTab(ModuleEnum.Leave);
            viewDataHelper.ViewData.Leave.MyTeamTab.NotificationCount = await GetUnreadNotificationCountByTab(ModuleEnum.Leave, TabEnum.Team);

            HttpContext.Session.SetViewDataHelper(viewDataHelper);

            // AddAbsenteeAll puts this key in TempData before it redirects here, which lets the
            // List view find the new absence and print its document.
            if (TempData["PrintDocumentAbsenteeId"] != null)
            {
                model.CreatedAbsenteeId = (int)TempData["PrintDocumentAbsenteeId"];
            }

            return View(model);
        }

        public IActionResult Add()
        {
            return View();
        }


        [HttpPost]
        public async Task<IActionResult> Add(LeaveDTO dto)
        {
            // A request given in hours or minutes has its day Duration cleared before sending; for
            // example, RequestedHours 2 with Duration 1 is sent with Duration 0.
            if (dto.RequestedHours > 0 || dto.RequestedMinute > 0)
            {
                dto.Duration = 0;
            }

            var c = new WebApiTestUtils();
            var parameters = c.GetAuthenticationHeaderParams(HttpContext.Session);

            var serializeData = await Task.Run(() => JsonConvert.SerializeObject(dto));
            var body = serializeData;
            var contentData = new StringContent(body, Encoding.UTF8, "application/json");

            // Only a 201 Created counts as success here, so any other status, even a 2xx one,
            // shows the localized error plus the API error message.
            var param = new RestRequestParameter((TestConstants.WebApiURL + "/api/v1/leaves"), HttpMethod.Post, null, contentData, "message", parameters);
            var response = await client.CallRestServiceAsync<StatusCodeResult>(param);
            ViewBag.SelectedTabIndex = 0;

            if (response.HasSucceeded && response.ResponseHttpStatus == HttpStatusCode.Created)
            {
                AddSuccessNotification(_localizer.Get("OperationSuccessful"));
                return RedirectToAction("List", "Leave");
            }

            AddErrorNotification($"{_localizer.Get("ErrorOnAbsenceRequest")}{response.Error?.Message}");
            return RedirectToAction("List", "Leave");
        }

        [HttpPost]
        public async Task<IActionResult> AddAbsenteeAll(LeaveRootDTO dto, bool addDocument)
        {
            // A TypeId of 0 (nothing chosen) is replaced with 1 before the request is sent.
            if (dto.TypeId == 0)
            {
                dto.TypeId = 1;
            }

            if (dto.LeaveDTO.RequestedHours > 0 || dto.LeaveDTO.RequestedMinute > 0)
            {
                dto.LeaveDTO.Duration = 0;
            }

            var httpTest = new WebApiTestUtils();
            var parameters = httpTest.GetAuthenticationHeaderParams(HttpContext.Session);

            var serializeData = await Task.Run(() => JsonConvert.SerializeObject(dto));
            var body = serializeData;
            var contentData = new StringContent(body, Encoding.UTF8, "application/json");

            var param = new RestRequestParameter((TestConstants.WebApiURL + "/api/v1/leaves/add_request_or_plan"), HttpMethod.Post, null, contentData, "message", parameters);
            // The API returns the new absence id; leaveId stays 0 when ResultObject is null.
            var response = await client.CallRestServiceAsync<int>(param);
            ViewBag.SelectedTabIndex = 0;
            int leaveId = 0;

            if (response.ResultObject != null)
            {
                leaveId = ((int)response.ResultObject);
            }

            if (response.HasSucceeded && response.ResponseHttpStatus == HttpStatusCode.Created)
            {
                // The print id is stored only when the API returned a nonzero id and the
                // AbsenceFormAutomaticPrint setting is exactly "Request"; List reads it after the
                // redirect.
                if(leaveId != 0 && SettingsHelper.Instance.AbsenceFormAutomaticPrint == "Request")
                {
                    TempData["PrintDocumentAbsenteeId"] = leaveId;
                }

                // With addDocument set, the caller gets JSON with the new id and a title instead
                // of a redirect, and no success notification is queued.
                if (addDocument)
                {
                    // Each date is formatted as dd.MM.yyyy; a null BeginDate or BackToWorkDate
                    // leaves its side empty, so two missing dates give " - ".
                    var title = $"{dto.LeaveDTO.BeginDate?.ToString("dd.MM.yyyy")} - {dto.LeaveDTO.BackToWorkDate?.ToString("dd.MM.yyyy")}";

                    var ajaxResponseModel = new AjaxResponseModel
                    {
                        Message = _localizer.Get("OperationSuccessful"),
                        IsSuccessful = true,
                        CustomInfoModel = new CustomInfoModel()
                    };

                    ajaxResponseModel.CustomInfoModel.Data.Add("leaveId", leaveId.ToString());
                    ajaxResponseModel.CustomInfoModel.Data.Add("title", title);

                    return Json(ajaxResponseModel);
                }

                AddSuccessNotification(_localizer.Get("OperationSuccessful"));
                return RedirectToAction("List", "Leave");
            }

            AddErrorNotification($"{_localizer.Get("ErrorOnAbsenceRequest")}{response.Error?.Message}");
            return RedirectToAction("List", "Leave");
        }

        [HttpPost]
        public async Task<IActionResult> AddAbsenteeRequestFromAbsenteePlan(LeaveDTO absenteeRequest, int absenteePlanId)
        {
            var httpTest = new WebApiTestUtils();
            var parameters = httpTest.GetAuthenticationHeaderParams(HttpContext.Session);

            // The absence type is copied from AbsenceTypeIdTemp, and the day count from Duration
            // into RequestedDays, before the DTO is serialized.
            absenteeRequest.AbsenceTypeId = absenteeRequest.AbsenceTypeIdTemp;
            absenteeRequest.RequestedDays = absenteeRequest.Duration;

            var serializeData = await Task.Run(() => JsonConvert.SerializeObject(absenteeRequest));
            var body = serializeData;
            var contentData = new StringContent(body, Encoding.UTF8, "application/json");

            // The plan id goes in the URL path, and the request details go in the JSON body.
            var param = new RestRequestParameter((TestConstants.WebApiURL + "/api/v1/leaves/add_absentee_request_from_absentee_plan/" + absenteePlanId), HttpMethod.Post, null, contentData, "message", parameters);
            var response = await client.CallRestServiceAsync<StatusCodeResult>(param);

            if (response.HasSucceeded && response.ResponseHttpStatus == HttpStatusCode.Created)
            {
                AddSuccessNotification(_localizer.Get("OperationSuccessful"));
                return RedirectToAction("List", "Leave");
            }

            // Unlike the other actions, this failure text is a fixed literal rather than a
            // localized key, with the API error message appended.
            AddErrorNotification($"Planı izne dönüştürürken hata oluştu.{response.Error?.Message}");
            return RedirectToAction("List", "Leave");
        }

        [HttpPost]
        public async Task<JsonResult> Delete(LeaveDTO dto, int tabIndex = 0)
        {
            var ajaxResponseModel = new AjaxResponseModel();

            // Copies the type id from AbsenceTypeIdTemp so the body sent with the DELETE carries
            // it.
            dto.AbsenceTypeId = dto.AbsenceTypeIdTemp;

            var httpTest = new WebApiTestUtils();
            var parameters = httpTest.GetAuthenticationHeaderParams(HttpContext.Session);

            var serializeData = await Task.Run(() => JsonConvert.SerializeObject(dto));
            var body = serializeData;
            var contentData = new StringContent(body, Encoding.UTF8, "application/json");

            // Sends DELETE with the serialized DTO as its body and the leave id in the path.
            // Success requires 200 OK.
            var param = new RestRequestParameter((TestConstants.WebApiURL + "/api/v1/leaves/" + dto.LeaveId), HttpMethod.Delete, null, contentData, "message", parameters);
            var response = await client.CallRestServiceAsync<StatusCodeResult>(param);

            if (response.HasSucceeded && response.ResponseHttpStatus == HttpStatusCode.OK)
            {
                ajaxResponseModel.IsSuccessful = true;
                AddSuccessNotification(_localizer.Get("OperationSuccessful"));
            }
            else
            {
                ajaxResponseModel.IsSuccessful = false;
                // On failure Message holds only the API error text, which is null when the
                // response has no Error.
                ajaxResponseModel.Message = response.Error?.Message;
            }

            return Json(ajaxResponseModel);
        }

        [HttpPost]
        public async Task<IActionResult> DeleteLeave(int absenteeId, int tabIndex = 0)
        {
            var httpTest = new WebApiTestUtils();
            var parameters = httpTest.GetAuthenticationHeaderParams(HttpContext.Session);

            var param = new RestRequestParameter((TestConstants.WebApiURL + "/api/v1/leaves/" + absenteeId), HttpMethod.Delete, null, null, "message", parameters);
            var response = await client.CallRestServiceAsync<StatusCodeResult>(param);

            if (response.HasSucceeded && response.ResponseHttpStatus == HttpStatusCode.OK)
            {
                AddSuccessNotification(_localizer.Get("OperationSuccessful"));
                return RedirectToAction("List", "Leave", new { tabIndex });
            }

            AddErrorNotification($"{_localizer.Get("ErrorDuringOperation")}{response.Error?.Message}");
            return RedirectToAction("List", "Leave", new { tabIndex });
        }

        /// <summary>
        /// GET counterpart that renders the confirmation view for one absence, with only LeaveId
        /// set.
        /// </summary>
        public IActionResult DeleteLeave(int absenteeId)
        {
            return View(new LeaveDTO { LeaveId = absenteeId });
        }

        /// <summary>
        /// Shows the usage confirmation view, handing tabIndex to it through ViewBag so the form
        /// can post it back.
        /// </summary>
        public IActionResult MakeUsage(int absenteeId, int tabIndex = 0)
        {
            ViewBag.tabIndex = tabIndex;
            return View(new LeaveDTO { LeaveId = absenteeId });
        }

        [HttpPost]
        public async Task<IActionResult> MakeUsageAsync(int absenteeId, int tabIndex = 0)
        {
            var httpTest = new WebApiTestUtils();
            var parameters = httpTest.GetAuthenticationHeaderParams(HttpContext.Session);

            var param = new RestRequestParameter((TestConstants.WebApiURL + "/api/v1/leaves/set_absentee_used/" + absenteeId), HttpMethod.Post, null, null, "message", parameters);
            var response = await client.CallRestServiceAsync<StatusCodeResult>(param);

            if (response.HasSucceeded && response.ResponseHttpStatus == HttpStatusCode.OK)
            {
                AddSuccessNotification(_localizer.Get("OperationSuccessful"));
                return RedirectToAction("List", "Leave", new { tabIndex });
            }

            AddErrorNotification($"{_localizer.Get("ErrorDuringOperation")}{response.Error?.Message}");
            return RedirectToAction("List", "Leave", new { tabIndex });
        }

        [HttpPost]
        public async Task<JsonResult> MakeUsageAjaxAsync(int absenteeId, int tabIndex = 0)
        {
            var httpTest = new WebApiTestUtils();
            var parameters = httpTest.GetAuthenticationHeaderParams(HttpContext.Session);

            var param = new RestRequestParameter((TestConstants.WebApiURL + "/api/v1/leaves/set_absentee_used/" + absenteeId), HttpMethod.Post, null, null, "message", parameters);
            var response = await client.CallRestServiceAsync<StatusCodeResult>(param);

            AjaxResponseModel ajaxResponseModel = new AjaxResponseModel();

            if (response.HasSucceeded && response.ResponseHttpStatus == HttpStatusCode.OK)
            {
                ajaxResponseModel.IsSuccessful = true;
                ajaxResponseModel.Message = _localizer.Get("OperationSuccessful");

                return Json(ajaxResponseModel);
            }

            ajaxResponseModel.IsSuccessful = false;
            ajaxResponseModel.Message = $"{_localizer.Get("ErrorDuringOperation")}{response.Error?.Message}";
            return Json(ajaxResponseModel);
        }

        /// <summary>
        /// Confirmation view for cancelling an absence, with tabIndex kept in ViewBag.
        /// </summary>
        public IActionResult CancelUsedApproved(int absenteeId, int tabIndex = 0)
        {
            ViewBag.tabIndex = tabIndex;
            return View(new LeaveDTO { LeaveId = absenteeId });
        }

        [HttpPost]
        public async Task<IActionResult> CancelAbsenceAsync(int absenteeId, int tabIndex = 0, bool usedApproved = false)
        {
            var httpTest = new WebApiTestUtils();
            var parameters = httpTest.GetAuthenticationHeaderParams(HttpContext.Session);

            // bool.ToString() writes "True" or "False", so id 42 with usedApproved set calls
            // cancel_absentee_request_by_leaveId/42/True.
            var param = new RestRequestParameter((TestConstants.WebApiURL + "/api/v1/leaves/cancel_absentee_request_by_leaveId/" + absenteeId + "/" + usedApproved.ToString()), HttpMethod.Post, null, null, "message", parameters);
            var response = await client.CallRestServiceAsync<StatusCodeResult>(param);

            // Only 200 OK counts as success. Either way the user is redirected to List on the same
            // tab.
            if (response.HasSucceeded && response.ResponseHttpStatus == HttpStatusCode.OK)
            {
                AddSuccessNotification(_localizer.Get("OperationSuccessful"));
                return RedirectToAction("List", "Leave", new { tabIndex });
            }

            AddErrorNotification($"{_localizer.Get("ErrorDuringOperation")}{response.Error?.Message}");
            return RedirectToAction("List", "Leave", new { tabIndex });
        }
    }
}
