/*
 * Serves the HR leave pages (list, add, delete and mark-as-used screens) and forwards each change
 * to a REST web API. Every POST action follows the same steps: it reads authentication headers
 * from the session through WebApiTestUtils, serializes the DTO to JSON when there is a body,
 * builds a RestRequestParameter against TestConstants.WebApiURL and awaits
 * client.CallRestServiceAsync. The result is judged by HasSucceeded together with one expected
 * HTTP status. It is then shown either as a queued success or error notification followed by a
 * redirect to List, or as an AjaxResponseModel returned as JSON. AddAbsenteeAll passes a newly
 * created absentee id to List through TempData under the PrintDocumentAbsenteeId key, and List
 * copies it onto its model.
 */
using ObreVio.Objects.Enums;
using ObreVio.Services.Client;
using ObreVio.B2E.UI.Controllers.Converters;
using ObreVio.B2E.UI.CustomLocalizationServices;
using ObreVio.B2E.UI.Extensions;
using ObreVio.B2E.UI.Models;
using ObreVio.Objects.Attributes;
using ObreVio.Objects.Domain.Absentee;
using ObreVio.Objects.Enums.Notification;
using ObreVio.Objects.UI.ViewData;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Mvc;
using Microsoft.Extensions.Logging;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;

namespace ObreVio.B2E.UI.Controllers.HRController
{
    [LMenuItemName("Leaves")]
    [Authorize]
    public partial class LeaveController: LHrController
    {
        
        /// <summary>
        /// Only the localizer, hosting environment and logger come from the container; the REST
        /// client and paging converter are created here for each controller instance, and the
        /// logger is passed on to the base controller.
        /// </summary>
        public LeaveController(IControllerLocalizerService localizer, IHostingEnvironment hostingEnvironment, ILogger<LeaveController> logger):base(logger)
        {
            client = new RestServiceClient();
            _localizer = localizer;
            _hostingEnvironment = hostingEnvironment;
            _pagedResultToDataSourceResultConverter = new PagedResultToDataSourceResultConverter();
        }

        /// <summary>
        /// Overrides read through the base controller. The title is looked up in the localizer
        /// every time it is read, not cached.
        /// </summary>
        public override string PageTitle { get { return _localizer.Get("Leaves"); } }
        public override string IconClass => "logo-plane-take-off";
        /// <summary>
        /// Turns on the add-leave button that the base class exposes for this controller.
        /// </summary>
        public override bool IsAddLeaveButtonEnable => true;
        public ActionResult Leave()
        {
            return View();
        }
        /// <summary>
        /// The selected tab is chosen by the session view-data helper from the query value, or from
        /// 0 when that value is null. Unread notification counts for the Mine and MyTeam tabs are
        /// then fetched one after the other, each with its own awaited call.
        /// </summary>
        public async Task<IActionResult> List(int? selectedTabIndex = 0)
        {
            var model = new LeaveMenuRootDTO
            {
                SelectedTabIndex = this.HttpContext.Session.GetViewDataHelper().DetermineSelectedTabIndex<B2ELeaveViewData>(selectedTabIndex.GetValueOrDefault())
            };
            // The helper is read again here. The two counts are set on this instance and then
            // stored in the session with SetViewDataHelper, so they are in place when the view
            // reads session view data.
            var viewData = this.HttpContext.Session.GetViewDataHelper();
            viewData.ViewData.Leave.MineTab.NotificationCount = await GetUnreadNotificationCountByTab(ModuleEnum.HrLeaveModule, (int)LeaveTabEnum.Mine);
            viewData.ViewData.Leave.MyTeamTab.NotificationCount = await GetUnreadNotificationCountByTab(ModuleEnum.HrLeaveModule, (int)LeaveTabEnum.MyTeam);
            this.HttpContext.Session.SetViewDataHelper(viewData);
            // The key is written by AddAbsenteeAll after a successful create. Reading TempData
            // marks the entry for removal, so the id reaches only the next List request.
            if (TempData["PrintDocumentAbsenteeId"]!=null)
            {
                model.CreatedAbsenteeId = (int)TempData["PrintDocumentAbsenteeId"];
            }
            return View(model);
        }
        public IActionResult Add()
        {
            return View();
        }
        /// <summary>
        /// When hours or minutes are given, the day-based Duration is zeroed before sending. For
        /// example, RequestedHours 2 with Duration 1.5 is posted as 2 hours with Duration 0.0.
        /// </summary>
        [HttpPost]
        public async Task<IActionResult> Add(LeaveDTO dto)
        {
            if (dto.RequestedHours>0 || dto.RequestedMinute>0)
            {
                dto.Duration = 0.0;
            }
            var utils = new WebApiTestUtils();
            Dictionary<string, List<string>> device1Headers = utils.GetAuthenticationHeaderParams(this.HttpContext.Session);
            // Serialization runs on a thread-pool task and is awaited; the resulting string
            // becomes the UTF-8 application/json request body.
            string serializedResult = await Task.Run(() => JsonConvert.SerializeObject(dto));
            string content = serializedResult;

            var stringContent = new StringContent(content, Encoding.UTF8, "application/json");

            RestRequestParameter param = new RestRequestParameter(TestConstants.WebApiURL + "/api/v1/leaves", HttpMethod.Post, null, stringContent, "message", device1Headers);

            var response = await client.CallRestServiceAsync<StatusCodeResult>(param);

            ViewBag.SelectedTabIndex = 0;
            // Only 201 Created counts as success; a call that succeeds with any other status goes
            // to the error branch. Both branches redirect to List and differ only in the
            // notification queued.
            if (response.HasSucceeded && response.ResponseHttpStatus == HttpStatusCode.Created)
            {
                AddSuccessNotification(_localizer.Get("OperationSuccessful"));
                return RedirectToAction("List", "Leave");
            }
            else
            {
                AddErrorNotification(_localizer.Get("ErrorOnAbsenceRequest") + response.Error?.Message);
                return RedirectToAction("List", "Leave");
            }
        }
        /// <summary>
        /// Creates a request or a plan in one call to add_request_or_plan. A TypeId of 0 is
        /// replaced with 1 before sending, and the same hours/minutes rule as Add zeroes the nested
        /// LeaveDTO's Duration.
        /// </summary>
        [HttpPost]
        public async Task<IActionResult> AddAbsenteeAll(LeaveRootDTO dto,bool addDocument)
        {
            if(dto.TypeId == 0)
            {
                dto.TypeId = 1;
            }
            if (dto.LeaveDTO.RequestedHours > 0 || dto.LeaveDTO.RequestedMinute > 0)
            {
                dto.LeaveDTO.Duration = 0.0;
            }
            var utils = new WebApiTestUtils();
            Dictionary<string, List<string>> device1Headers = utils.GetAuthenticationHeaderParams(this.HttpContext.Session);
            string serializedResult = await Task.Run(() => JsonConvert.SerializeObject(dto));
            string content = serializedResult;

            var stringContent = new StringContent(content, Encoding.UTF8, "application/json");

            RestRequestParameter param = new RestRequestParameter(TestConstants.WebApiURL + "/api/v1/leaves/add_request_or_plan", HttpMethod.Post, null, stringContent, "message", device1Headers);

            // The API returns the new absentee id as an int in ResultObject.
            var response = await client.CallRestServiceAsync<int>(param);

            ViewBag.SelectedTabIndex = 0;
            // Stays 0 when ResultObject is null, for example after a failed call. A value of 0
            // also blocks the TempData print hand-off below.
            var createdAbsenteeId = 0;
            if (response.ResultObject!=null)
            {
                createdAbsenteeId = ((int)response.ResultObject);
            }
            if (response.HasSucceeded && response.ResponseHttpStatus == HttpStatusCode.Created)
            {
                // The id goes into TempData only when a non-zero id came back and the
                // AbsenceFormAutomaticPrint setting equals the exact string Request.
                if (createdAbsenteeId != 0 && SettingsHelper.Instance.AbsenceFormAutomaticPrint == "Request")
                {
                    TempData["PrintDocumentAbsenteeId"] = createdAbsenteeId;
                }
                // With addDocument the caller gets JSON instead of a redirect, and no notification
                // is queued. leaveId carries the new id as text. title is both dates formatted
                // dd.MM.yyyy and joined by " - "; a null date leaves its side empty, so only the
                // separator and the other date remain.
                if (addDocument)
                {
                    string title = dto.LeaveDTO.BeginDate?.ToString("dd.MM.yyyy") + " - " + dto.LeaveDTO.BackToWorkDate?.ToString("dd.MM.yyyy");
                    var ajaxResponseModel = new AjaxResponseModel();
                    ajaxResponseModel.Message = _localizer.Get("OperationSuccessful");
                    ajaxResponseModel.IsSuccessful = true;
                    ajaxResponseModel.CustomInfoModel = new Service.Client.CustomInfoModel();
                    ajaxResponseModel.CustomInfoModel.Data.Add("leaveId", createdAbsenteeId.ToString());
                    ajaxResponseModel.CustomInfoModel.Data.Add("title", title);
                    return Json(ajaxResponseModel);
                }
                AddSuccessNotification(_localizer.Get("OperationSuccessful"));
                return RedirectToAction("List", "Leave");
            }
            else
            {
                AddErrorNotification(_localizer.Get("ErrorOnAbsenceRequest") + response.Error?.Message);
                return RedirectToAction("List", "Leave");
            }
        }
        /// <summary>
        /// Turns an existing plan into a request. The plan id goes in the URL path and the edited
        /// leave goes in the JSON body.
        /// </summary>
        [HttpPost]
        public async Task<IActionResult> AddAbsenteeRequestFromAbsenteePlan(LeaveDTO absenteeRequest, int absenteePlanId )
        {
            var utils = new WebApiTestUtils();
            Dictionary<string, List<string>> device1Headers = utils.GetAuthenticationHeaderParams(this.HttpContext.Session);

            // AbsenceTypeIdTemp is copied into AbsenceTypeId and Duration into RequestedDays, so
            // the posted JSON carries those values in these two fields.
            absenteeRequest.AbsenceTypeId = absenteeRequest.AbsenceTypeIdTemp;
            absenteeRequest.RequestedDays = absenteeRequest.Duration;

            string serializedResult = await Task.Run(() => JsonConvert.SerializeObject(absenteeRequest));
            string content = serializedResult;

            var stringContent = new StringContent(content, Encoding.UTF8, "application/json");

            RestRequestParameter param = new RestRequestParameter(TestConstants.WebApiURL + "/api/v1/leaves/add_absentee_request_from_absentee_plan/"+absenteePlanId.ToString(), HttpMethod.Post, null, stringContent, "message", device1Headers);

            var response = await client.CallRestServiceAsync<StatusCodeResult>(param);

            // As in Add, only 201 Created is treated as success.
            if (response.HasSucceeded && response.ResponseHttpStatus == HttpStatusCode.Created)
            {
                AddSuccessNotification(_localizer.Get("OperationSuccessful"));
                return RedirectToAction("List", "Leave");
            }
            else
            {
                // This error prefix is a fixed literal, not a localizer key as in the other
                // actions.
                AddErrorNotification("Planı izne dönüştürürken hata oluştu." + response.Error?.Message);
                return RedirectToAction("List", "Leave");
            }
        }
        /// <summary>
        /// AJAX delete. The id travels in the URL, and the whole DTO is also sent as the JSON body
        /// of the DELETE request after AbsenceTypeIdTemp is copied into AbsenceTypeId.
        /// </summary>
        [HttpPost]
        public async Task<JsonResult> Delete(LeaveDTO dto, int tabIndex = 0)
        {
            var ajaxResponseModel = new AjaxResponseModel();
            dto.AbsenceTypeId = dto.AbsenceTypeIdTemp;
            var utils = new WebApiTestUtils();
            Dictionary<string, List<string>> device1Headers = utils.GetAuthenticationHeaderParams(this.HttpContext.Session);
            string serializedResult = await Task.Run(() => JsonConvert.SerializeObject(dto));
            string content = serializedResult;

            var stringContent = new StringContent(content, Encoding.UTF8, "application/json");

            RestRequestParameter param = new RestRequestParameter(TestConstants.WebApiURL + "/api/v1/leaves/" + dto.LeaveId.ToString(), HttpMethod.Delete, null, stringContent, "message", device1Headers);

            var response = await client.CallRestServiceAsync<StatusCodeResult>(param);
            // Success here means 200 OK, not 201. On success a notification is queued for the next
            // rendered page and IsSuccessful is set. On failure only the API error text is
            // returned, with no localized prefix, and Message may be null.
            if (response.HasSucceeded && response.ResponseHttpStatus == HttpStatusCode.OK)
            {
                ajaxResponseModel.IsSuccessful = true;
                AddSuccessNotification(_localizer.Get("OperationSuccessful"));
            }
            else
            {
                ajaxResponseModel.IsSuccessful = false;
                ajaxResponseModel.Message = response.Error?.Message;
            }
            return Json(ajaxResponseModel);
        }
        /// <summary>
        /// Form-based delete with no request body. Both branches redirect with tabIndex passed as
        /// List's selectedTabIndex argument.
        /// </summary>
        [HttpPost]
        public async Task<IActionResult> DeleteLeave(int absenteeId, int tabIndex = 0)
        {
            var utils = new WebApiTestUtils();
            Dictionary<string, List<string>> device1Headers = utils.GetAuthenticationHeaderParams(this.HttpContext.Session);
            RestRequestParameter param = new RestRequestParameter(TestConstants.WebApiURL + "/api/v1/leaves/" + absenteeId.ToString(), HttpMethod.Delete, null, null, "message", device1Headers);

            var response = await client.CallRestServiceAsync<StatusCodeResult>(param);
            if (response.HasSucceeded && response.ResponseHttpStatus == HttpStatusCode.OK)
            {
                AddSuccessNotification(_localizer.Get("OperationSuccessful"));
                return RedirectToAction("List", "Leave", new { selectedTabIndex = tabIndex });
            }
            else
            {
                AddErrorNotification(_localizer.Get("ErrorDuringOperation") + response.Error?.Message);
                return RedirectToAction("List", "Leave", new { selectedTabIndex = tabIndex });
            }
        }
        /// <summary>
        /// GET overload with the same name; the [HttpPost] attribute on the overload above sends
        /// form posts there. This one renders the DeleteLeave view with a LeaveDTO holding only the
        /// id.
        /// </summary>
        public IActionResult DeleteLeave(int absenteeId)
        {
            return View(new LeaveDTO { LeaveId=absenteeId });
        }
        /// <summary>
        /// Renders the MakeUsage view with a LeaveDTO holding only the id; tabIndex reaches the
        /// view through ViewBag.
        /// </summary>
        public IActionResult MakeUsage(int absenteeId,int tabIndex = 0)
        {
            ViewBag.tabIndex = tabIndex;
            return View(new LeaveDTO { LeaveId = absenteeId });
        }
        /// <summary>
        /// Posts to set_absentee_used with no body and expects 200 OK. Both branches redirect to
        /// List with the given tab index.
        /// </summary>
        [HttpPost]
        public async Task<IActionResult> MakeUsageAsync(int absenteeId, int tabIndex = 0)
        {
            var utils = new WebApiTestUtils();
            Dictionary<string, List<string>> device1Headers = utils.GetAuthenticationHeaderParams(this.HttpContext.Session);
            RestRequestParameter param = new RestRequestParameter(TestConstants.WebApiURL + "/api/v1/leaves/set_absentee_used/" + absenteeId.ToString(), HttpMethod.Post, null, null, "message", device1Headers);

            var response = await client.CallRestServiceAsync<StatusCodeResult>(param);
            if (response.HasSucceeded && response.ResponseHttpStatus == HttpStatusCode.OK)
            {
                AddSuccessNotification(_localizer.Get("OperationSuccessful"));
                return RedirectToAction("List", "Leave", new { selectedTabIndex = tabIndex });
            }
            else
            {
                AddErrorNotification(_localizer.Get("ErrorDuringOperation") + response.Error?.Message);
                return RedirectToAction("List", "Leave", new { selectedTabIndex = tabIndex });
            }
        }

        /// <summary>
        /// Same API call and status check as MakeUsageAsync, but the answer is JSON and no
        /// notification is queued. Both messages are localized, and the error message has the API's
        /// error text appended when there is one.
        /// </summary>
        [HttpPost]
        public async Task<JsonResult> MakeUsageAjaxAsync(int absenteeId, int tabIndex = 0)
        {
            var utils = new WebApiTestUtils();
            Dictionary<string, List<string>> device1Headers = utils.GetAuthenticationHeaderParams(this.HttpContext.Session);
            RestRequestParameter param = new RestRequestParameter(TestConstants.WebApiURL + "/api/v1/leaves/set_absentee_used/" + absenteeId.ToString(), HttpMethod.Post, null, null, "message", device1Headers);

            var response = await client.CallRestServiceAsync<StatusCodeResult>(param);
            var ajaxResponseModel = new AjaxResponseModel();
            if (response.HasSucceeded && response.ResponseHttpStatus == HttpStatusCode.OK)
            {
                ajaxResponseModel.IsSuccessful = true;
                ajaxResponseModel.Message = _localizer.Get("OperationSuccessful");
                return Json(ajaxResponseModel);
            }
            else
            {
                ajaxResponseModel.IsSuccessful = false;
                ajaxResponseModel.Message = _localizer.Get("ErrorDuringOperation") + response.Error?.Message;
                return Json(ajaxResponseModel);
            }
        }
        /// <summary>
        /// Only renders the CancelUsedApproved view with the id and tab index; this action makes no
        /// API call.
        /// </summary>
        public IActionResult CancelUsedApproved(int absenteeId, int tabIndex = 0)
        {
            ViewBag.tabIndex = tabIndex;
            return View(new LeaveDTO { LeaveId = absenteeId });
        }
    }
}
