/*
 * Serves the employee self-service home area: the dashboard page, the grid and chart data behind
 * it, the approval inbox, approvals made from mail links, announcements, the logo and the approval
 * graph. Most actions follow one path: build authentication headers from the session, call one Web
 * API endpoint through the shared RestServiceClient, cast ResultObject to the expected DTO, then
 * shape it for a view, plain JSON or a Kendo grid. Approval actions put the logged-on employee id
 * from the session into the approvals route. The two mail actions allow anonymous access and send
 * no headers. Process GET extracts and types the nested process object, and Process POST sends the
 * edited detail back.
 */
using ObreVio.Lib.Helpers.General;
using Kendo.Mvc.Extensions;
using Kendo.Mvc.UI;
using ObreVio.Services.Client;
using ObreVio.Objects.Attributes;
using ObreVio.Objects.Domain.B2E;
using ObreVio.Objects.Domain.Main;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using Microsoft.Extensions.Localization;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using Microsoft.Extensions.Logging;
using ObreVio.B2E.UI.Controllers.HRController;
using ObreVio.B2E.UI.Extensions;
using ObreVio.Objects.Domain.Absentee;
using ObreVio.Resources;
using System.IO;
using Microsoft.AspNetCore.Hosting;
using ObreVio.B2E.UI.CustomLocalizationServices;
using System.Net;
using ObreVio.Objects.UI;
using ObreVio.Objects.Domain.Approval;
using Newtonsoft.Json;
using ObreVio.Objects.Enums;
using ObreVio.B2E.UI.Models;
using System;
using ObreVio.Objects.Domain.Recruitment;
using ObreVio.Objects.Domain.Performance;
using ObreVio.Objects.Domain.SuggestionComplaint;
using ObreVio.Objects.Domain.Employee;
using ObreVio.Objects.Domain.Debit;
using ObreVio.Objects.Domain.Education;
using ObreVio.Objects.Domain.General;
using ObreVio.B2E.UI.Configuration;
using System.Web;
using ObreVio.B2E.UI.Controllers.Converters;

namespace ObreVio.Controllers
{
    /// <summary>
    /// Home controller for signed-in users; every action needs authorization unless it is marked
    /// AllowAnonymous, and the class-level menu item name applies to all actions except Contact,
    /// which overrides it. Page title, icon and the add-leave button flag are overrides of
    /// LHrController members.
    /// </summary>
    [LMenuItemName("HomePage")]
    [Authorize]
    public class HomeController : LHrController
    {
        /// <summary>
        /// One client per controller instance. ASP.NET Core creates a controller for each request
        /// by default, so this client is not shared between requests.
        /// </summary>
        private RestServiceClient client = new RestServiceClient();
        /// <summary>
        /// Resolves every user-facing string in this controller, including page titles, success and
        /// error messages, and mail result texts.
        /// </summary>
        private readonly IControllerLocalizerService _localizer;
        /// <summary>
        /// Used only by GetB2ELogo to find the fallback logo files under WebRootPath.
        /// </summary>
        private readonly IHostingEnvironment _env;
        /// <summary>
        /// Turns an IPagedResult from the API into a Kendo DataSourceResult without paging the
        /// items a second time.
        /// </summary>
        private readonly PagedResultToDataSourceResultConverter _pagedResultToDataSourceResultConverter;

        public HomeController(IControllerLocalizerService localizer, IHostingEnvironment env, ILogger<HomeController> logger)
            : base(logger)
        {
            _localizer = localizer;
            _env = env;
            // The converter is created here rather than injected, so each controller instance has
            // its own.
            _pagedResultToDataSourceResultConverter = new PagedResultToDataSourceResultConverter();
        }

        /// <summary>
        /// The localized value is cast to string, so the title follows the current request culture.
        /// </summary>
        public override string PageTitle => (string)_localizer.Get("Hello");

        public override string IconClass => "logo-layout-dashboard";

        public override bool IsAddLeaveButtonEnable => true;

        #region B2E Pages

        #region Default
        /// <summary>
        /// Builds the dashboard model from three independent API calls. Each call only overwrites
        /// its part of the model when it succeeds, so a failed call leaves that part at the initial
        /// value set below and the view still renders.
        /// </summary>
        public async Task<IActionResult> Default()
        {
            // The lists and RemainingAbsence start out empty but non-null, so the view can
            // enumerate them even when the matching call fails. The hired and quitted lists are
            // never filled here; GetHiredEmployees and GetQuittedEmployees supply them separately.
            // PhotoList is not initialized here.
            B2ERootDTO model = new B2ERootDTO
            {
                AnnouncementList = new List<AnnouncementDTO>(),
                HiredEmployeeList = new List<WhoStartDashboardDTO>(),
                QuittedEmployeeList = new List<WhoQuitDashboardDTO>(),
                RemainingAbsence = new RemainingAbsenceDTO()
            };

            WebApiTestUtils _webApiTestUtils = new WebApiTestUtils();
            // The session holds what is needed to authenticate the Web API calls; every call in
            // this action reuses the same headers.
            var authenticationHeaderParams = _webApiTestUtils.GetAuthenticationHeaderParams(HttpContext.Session);

            //Announcement Pointer Start
            RestRequestParameter requestParameter = new RestRequestParameter(TestConstants.WebApiURL + "/api/v1/announcement/", HttpMethod.Get, null, null, "message", authenticationHeaderParams);
            // The calls run one after another, each awaited before the next starts.
            var announcementResponse = await client.CallRestServiceAsync<List<AnnouncementDTO>>(requestParameter);
            if (announcementResponse.HasSucceeded)
            {
                model.AnnouncementList = (List<AnnouncementDTO>)announcementResponse.ResultObject;

                foreach (AnnouncementDTO announcement in model.AnnouncementList)
                {
                    // A null text becomes empty so that HtmlDecode and Replace below have a string
                    // to work on.
                    if(announcement.AnnouncementText == null)
                    {
                        announcement.AnnouncementText = string.Empty;
                    }

                    // Entities are decoded, then each double quote becomes a backslash and
                    // apostrophe. For example, &quot;Hi&quot; decodes to "Hi" and is stored as
                    // \'Hi\'. AnnouncementDetail decodes the same way but keeps the quotes.
                    announcement.AnnouncementText = HttpUtility.HtmlDecode(announcement.AnnouncementText).Replace("\"", @"\'");
                }
            }
            //Announcement Pointer End    

            //Remaining Absence Pointer Start
            requestParameter = new RestRequestParameter(TestConstants.WebApiURL + "/api/v1/leaves/summary", HttpMethod.Get, null, null, "message", authenticationHeaderParams);
            var remainingAbsenceResponse = await client.CallRestServiceAsync<RemainingAbsenceDTO>(requestParameter);
            if (remainingAbsenceResponse.HasSucceeded)
            {
                model.RemainingAbsence = (RemainingAbsenceDTO)remainingAbsenceResponse.ResultObject;
            }
            //Remaining Absence Pointer End

            //Users Pointer Start
            requestParameter = new RestRequestParameter(TestConstants.WebApiURL + "/api/v1/b2edashboard/photo", HttpMethod.Get, null, null, "message", authenticationHeaderParams);
            var photoResponse = await client.CallRestServiceAsync<List<PhotoDTO>>(requestParameter);
            if (photoResponse.HasSucceeded)
            {
                // At most the first 16 photos reach the view; Take keeps the API's order, and a
                // shorter list passes through whole.
                model.PhotoList = ((List<PhotoDTO>)photoResponse.ResultObject).Take(16).ToList();
            }

            return View(model);
        }
        #endregion

        #region Dashboard

        /// <summary>
        /// Returns the raw list as JSON, not a DataSourceResult, so the caller gets a plain array.
        /// durationType is appended to the route as is; for example, 2 requests who_start/2.
        /// </summary>
        public async Task<IActionResult> GetHiredEmployees(int durationType)
        {
            WebApiTestUtils _webApiTestUtils = new WebApiTestUtils();
            var authenticationHeaderParams = _webApiTestUtils.GetAuthenticationHeaderParams(HttpContext.Session);

            RestRequestParameter requestParameter = new RestRequestParameter(TestConstants.WebApiURL + "/api/v1/b2edashboard/who_start/" + durationType, HttpMethod.Get, null, null, "message", authenticationHeaderParams);
            RestServiceCallResponse apiResponse = await client.CallRestServiceAsync<List<WhoStartDashboardDTO>>(requestParameter);
            var list = (List<WhoStartDashboardDTO>)apiResponse.ResultObject;

            return Json(list);
        }

        /// <summary>
        /// Same shape as GetHiredEmployees, but for the who_quit endpoint and WhoQuitDashboardDTO
        /// items.
        /// </summary>
        public async Task<IActionResult> GetQuittedEmployees(int durationType)
        {
            WebApiTestUtils _webApiTestUtils = new WebApiTestUtils();
            var authenticationHeaderParams = _webApiTestUtils.GetAuthenticationHeaderParams(HttpContext.Session);

            RestRequestParameter requestParameter = new RestRequestParameter(TestConstants.WebApiURL + "/api/v1/b2edashboard/who_quit/" + durationType, HttpMethod.Get, null, null, "message", authenticationHeaderParams);
            RestServiceCallResponse apiResponse = await client.CallRestServiceAsync<List<WhoQuitDashboardDTO>>(requestParameter);
            var list = (List<WhoQuitDashboardDTO>)apiResponse.ResultObject;

            return Json(list);
        }

        /// <summary>
        /// Kendo grid endpoint: the whole list comes from the API, and ToDataSourceResultAsync then
        /// applies the grid's paging, sorting and filtering in memory on this side.
        /// </summary>
        public async Task<IActionResult> _GetBirthdayList([DataSourceRequest] DataSourceRequest request)
        {
            WebApiTestUtils _webApiTestUtils = new WebApiTestUtils();
            var authenticationHeaderParams = _webApiTestUtils.GetAuthenticationHeaderParams(HttpContext.Session);

            RestRequestParameter requestParameter = new RestRequestParameter(TestConstants.WebApiURL + "/api/v1/b2edashboard/birthday", HttpMethod.Get, null, null, "message", authenticationHeaderParams);
            RestServiceCallResponse apiResponse = await client.CallRestServiceAsync<List<BirthdayDashboardDTO>>(requestParameter);
            var list = (List<BirthdayDashboardDTO>)apiResponse.ResultObject;

            // The DataSourceRequest binder fills request from the grid's query parameters; the
            // result carries the current page plus the total count.
            DataSourceResult result = await list.ToDataSourceResultAsync(request);
            return Json(result);
        }

        public async Task<IActionResult> _GetWeddingAnniversaryList([DataSourceRequest] DataSourceRequest request)
        {
            WebApiTestUtils _webApiTestUtils = new WebApiTestUtils();
            var authenticationHeaderParams = _webApiTestUtils.GetAuthenticationHeaderParams(HttpContext.Session);

            RestRequestParameter requestParameter = new RestRequestParameter(TestConstants.WebApiURL + "/api/v1/b2edashboard/wedding_anniversary", HttpMethod.Get, null, null, "message", authenticationHeaderParams);
            RestServiceCallResponse apiResponse = await client.CallRestServiceAsync<List<WeddingAnniversaryDashboardDTO>>(requestParameter);
            var list = (List<WeddingAnniversaryDashboardDTO>)apiResponse.ResultObject;

            DataSourceResult result = await list.ToDataSourceResultAsync(request);
            return Json(result);
        }

        /// <summary>
        /// Like the birthday grid, but durationType is appended to the route, which selects the
        /// period the API reports on.
        /// </summary>
        public async Task<IActionResult> _GetAbsentEmployeeList([DataSourceRequest] DataSourceRequest request, int durationType)
        {
            WebApiTestUtils _webApiTestUtils = new WebApiTestUtils();
            var authenticationHeaderParams = _webApiTestUtils.GetAuthenticationHeaderParams(HttpContext.Session);

            RestRequestParameter requestParameter = new RestRequestParameter(TestConstants.WebApiURL + "/api/v1/b2edashboard/absent_employee/" + durationType, HttpMethod.Get, null, null, "message", authenticationHeaderParams);
            RestServiceCallResponse apiResponse = await client.CallRestServiceAsync<List<AbsentEmployeeDashboardDTO>>(requestParameter);
            var list = (List<AbsentEmployeeDashboardDTO>)apiResponse.ResultObject;

            DataSourceResult result = await list.ToDataSourceResultAsync(request);
            return Json(result);
        }

        public async Task<IActionResult> _GetAdvertisementList([DataSourceRequest] DataSourceRequest request)
        {
            WebApiTestUtils _webApiTestUtils = new WebApiTestUtils();
            var authenticationHeaderParams = _webApiTestUtils.GetAuthenticationHeaderParams(HttpContext.Session);

            RestRequestParameter requestParameter = new RestRequestParameter(TestConstants.WebApiURL + "/api/v1/b2edashboard/published_advertisement", HttpMethod.Get, null, null, "message", authenticationHeaderParams);
            RestServiceCallResponse apiResponse = await client.CallRestServiceAsync<List<AdvertisementDashboardDTO>>(requestParameter);
            var list = (List<AdvertisementDashboardDTO>)apiResponse.ResultObject;

            DataSourceResult result = await list.ToDataSourceResultAsync(request);
            return Json(result);
        }

        public async Task<IActionResult> _GetSuggestionFeedbackList([DataSourceRequest] DataSourceRequest request)
        {
            WebApiTestUtils _webApiTestUtils = new WebApiTestUtils();
            var authenticationHeaderParams = _webApiTestUtils.GetAuthenticationHeaderParams(HttpContext.Session);

            // Unlike the other dashboard grids, this endpoint sits under suggestion_complaint/me,
            // so the list is the current user's own suggestions.
            RestRequestParameter requestParameter = new RestRequestParameter(TestConstants.WebApiURL + "/api/v1/suggestion_complaint/me/suggestions", HttpMethod.Get, null, null, "message", authenticationHeaderParams);
            RestServiceCallResponse apiResponse = await client.CallRestServiceAsync<List<SuggestionDTO>>(requestParameter);
            var list = (List<SuggestionDTO>)apiResponse.ResultObject;

            DataSourceResult result = await list.ToDataSourceResultAsync(request);
            return Json(result);
        }

        public async Task<IActionResult> _GetSurveyList([DataSourceRequest] DataSourceRequest request)
        {
            WebApiTestUtils _webApiTestUtils = new WebApiTestUtils();
            var authenticationHeaderParams = _webApiTestUtils.GetAuthenticationHeaderParams(HttpContext.Session);

            RestRequestParameter requestParameter = new RestRequestParameter(TestConstants.WebApiURL + "/api/v1/b2edashboard/survey", HttpMethod.Get, null, null, "message", authenticationHeaderParams);
            RestServiceCallResponse apiResponse = await client.CallRestServiceAsync<List<SurveyDashboardDTO>>(requestParameter);
            var list = (List<SurveyDashboardDTO>)apiResponse.ResultObject;

            // Before paging, each survey row gets AES-encrypted copies of its ids from
            // LEncryption.GetAes. A null SurveyTestId is encrypted as an empty string;
            // AssignmentId is always converted with ToString.
            list.ForEach(sdDto => { sdDto.EncryptedSurveyTestId = LEncryption.GetAes(sdDto.SurveyTestId == null ? "" : sdDto.SurveyTestId.ToString(), true); sdDto.EncryptedAssignmentId = LEncryption.GetAes(sdDto.AssignmentId.ToString(), true); });

            DataSourceResult result = await list.ToDataSourceResultAsync(request);
            return Json(result);
        }
        #endregion

        #region Waiting Operations

        /// <summary>
        /// Paged grid of approval steps waiting on the logged-on employee. Here paging is done by
        /// the API: SetParametersWithPaging passes the grid request and filter as parameters, and
        /// the converter wraps the returned page for Kendo.
        /// </summary>
        public async Task<IActionResult> _GetWaitingOperations(int processType, [DataSourceRequest]DataSourceRequest request, string filter)
        {
            WebApiTestUtils _webApiTestUtils = new WebApiTestUtils();
            var authenticationHeaderParams = _webApiTestUtils.GetAuthenticationHeaderParams(HttpContext.Session);

            // The route template placeholder is replaced by the session's employee id. With id 42
            // and processType 3, the final URL ends with
            // api/v1/employees/42/approvals/in_progress/3.
            string approvalsApi = "api/v1/employees/{employeeId:int}/approvals".Replace("{employeeId:int}", HttpContext.Session.GetLogonHRDetail().EmployeeId.ToString());

            RestRequestParameter requestParameter = new RestRequestParameter(TestConstants.WebApiURL + "/" + approvalsApi + "/in_progress/" + processType, HttpMethod.Get,
                SetParametersWithPaging(request, filter: filter), null, "message", authenticationHeaderParams);

            var restResponse = await client.CallRestServiceAsync<PagedResultDto<ApprovalInsListDTO>>(requestParameter);

            var itemList = (IPagedResult<ApprovalInsListDTO>)restResponse.ResultObject;
            // Each row gets its allowed grid actions before it is sent to the grid.
            itemList.Items = DetermineWaitingOperationsGridActions(itemList.Items);

            var dataSourceResult = _pagedResultToDataSourceResultConverter.ConvertToDataSourceResult(itemList, request);
            return Json(dataSourceResult);
        }

        /// <summary>
        /// Attaches an action-availability map to every row and returns the same list object,
        /// changed in place.
        /// </summary>
        private IList<ApprovalInsListDTO> DetermineWaitingOperationsGridActions(IList<ApprovalInsListDTO> items)
        {
            foreach (ApprovalInsListDTO itemResult in items)
            {
                // A new dictionary is built per row, so changing one row's map never affects
                // another. Both keys start at 1.
                Dictionary<int, int> gridActions = new Dictionary<int, int>()
                {
                    { 1, 1 },
                    { 2, 1 }
                };

                // Only a request that is both an absence request and described as CancelAbsentee
                // loses the Deny action; its entry is set to 0 rather than removed. The
                // description is compared with exact, case-sensitive string equality.
                if (itemResult.ProcessTypeId == (int)ApprovalProcessTypeEnum.AbsenceRequest && itemResult.Description == "CancelAbsentee")
                {
                    gridActions[(int)WaitingGridActionEnum.Deny] = 0;
                }

                itemResult.GridActions = gridActions;
            }

            return items;
        }

        /// <summary>
        /// Applies one action to several waiting steps in a single POST. list, action and
        /// processType all go into the URL path rather than the body, so list must already be in
        /// the form the API route expects.
        /// </summary>
        [HttpPost]
        public async Task<IActionResult> SaveAllWaitingOperations(string list, int action, int processType)
        {
            List<string> errors = new List<string>();
            string errorLog = string.Empty;

            WebApiTestUtils _webApiTestUtils = new WebApiTestUtils();
            var authenticationHeaderParams = _webApiTestUtils.GetAuthenticationHeaderParams(HttpContext.Session);

            string approvalsApi = "api/v1/employees/{employeeId:int}/approvals".Replace("{employeeId:int}", HttpContext.Session.GetLogonHRDetail().EmployeeId.ToString());

            RestRequestParameter requestParameter = new RestRequestParameter(TestConstants.WebApiURL + "/" + approvalsApi + "/multiple_operation_for_waiting_operations/" + list + "/" + action + "/" + processType,
                HttpMethod.Post, null, null, "message", authenticationHeaderParams);

            var callResponse = await client.CallRestServiceAsync<StatusCodeResult>(requestParameter);

            AjaxResponseModel ajaxResponseModel = new AjaxResponseModel();

            // Success needs both a successful call and exactly HTTP 200; any other status, such as
            // 204, is reported as an error.
            if (callResponse.HasSucceeded && callResponse.ResponseHttpStatus == HttpStatusCode.OK)
            {
                ajaxResponseModel.IsSuccessful = true;
                ajaxResponseModel.Message = (string)_localizer.Get("OperationSuccessful");

                return Json(ajaxResponseModel);
            }

            ajaxResponseModel.IsSuccessful = false;
            // When Error is null, the null-conditional gives null and the concatenation leaves
            // only the localized prefix.
            ajaxResponseModel.Message = (string)_localizer.Get("ErrorDuringOperation") + callResponse.Error?.Message;

            return Json(ajaxResponseModel);
        }

        /// <summary>
        /// Builds the filter dropdown: a "-1" entry for showing all comes first, then one entry per
        /// WaitingOperationsTypeEnum member. Each entry's value is its integer and its text is the
        /// translated member name.
        /// </summary>
        public JsonResult FillWaitingOperationsFilter()
        {
            var selectListItems = new List<SelectListItemDTO> { new SelectListItemDTO("-1", LLanguageResource.Translate("ShowAll")) };

            // Enum.GetValues returns the members sorted by value, which sets the dropdown order
            // after the show-all entry.
            foreach (WaitingOperationsTypeEnum row in Enum.GetValues(typeof(WaitingOperationsTypeEnum)))
            {
                selectListItems.Add(new SelectListItemDTO(((int)row).ToString(), LLanguageResource.Translate(row.ToString())));
            }

            return Json(selectListItems);
        }
        #endregion

        #region Process
        /// <summary>
        /// Shows one approval step for processing. The API returns the step detail as a JSON string
        /// that contains JSON, so it is unwrapped twice: once to read the outer DTO, and again to
        /// pull out and type the nested process object.
        /// </summary>
        public async Task<ActionResult> Process(int appInsStepId, ApprovalProcessOperationEnum approvalStatus)
        {
            // The chosen operation is kept as an integer for the view to read.
            ViewBag.ApprovalStatus = (int)approvalStatus;

            WebApiTestUtils _webApiTestUtils = new WebApiTestUtils();
            var authenticationHeaderParams = _webApiTestUtils.GetAuthenticationHeaderParams(HttpContext.Session);

            string approvalsApi = "api/v1/employees/{employeeId:int}/approvals".Replace("{employeeId:int}", HttpContext.Session.GetLogonHRDetail().EmployeeId.ToString());

            RestRequestParameter requestParameter = new RestRequestParameter(TestConstants.WebApiURL + "/" + approvalsApi + "/" + appInsStepId + "/get_process_object", HttpMethod.Get, null, null, "message", authenticationHeaderParams);
            RestServiceCallResponse response = await client.CallRestServiceAsync<string>(requestParameter);

            if (response.HasSucceeded)
            {
                var jsonResponse = response.ResultObject.ToString();
                // Strips the outer quotes and every backslash to undo the string encoding. For
                // example, "{\"Id\":5}" becomes {"Id":5}. Because all backslashes are removed, any
                // backslash inside field values is dropped too.
                jsonResponse = jsonResponse.TrimStart('"').TrimEnd('"').Replace(@"\", "");

                var appInsDetailDto = JsonConvert.DeserializeObject<ApprovalInsDetailDTO>(jsonResponse);
                // The outer deserialization cannot know the process object's concrete type, so it
                // is parsed again from the same text, using the step's ProcessTypeId to pick the
                // type.
                appInsDetailDto.ProcessObject = GetProcessObject(jsonResponse, appInsDetailDto.ProcessTypeId);

                var pageModel = appInsDetailDto;
                // The date is copied to a string for the form; Process POST parses it back into
                // StepCreationDate.
                pageModel.StepCreationDateString = pageModel.StepCreationDate.ToString();

                // The view receives the concrete DTO class name, for example AbsenceRequestDTO for
                // an absence request, so it can choose how to render the object.
                ViewBag.ProcessObjectType = appInsDetailDto.ProcessObject.GetType().Name;

                return View(appInsDetailDto);
            }

            AddErrorNotification((string)_localizer.Get("ErrorDuringOperation") + response.Error?.Message);
            // On failure the view gets an empty DTO, and the error is shown as a notification.
            return View(new ApprovalInsDetailDTO());
        }

        /// <summary>
        /// Receives the edited step from the form and posts it as a JSON body to the process_object
        /// route for processType.
        /// </summary>
        [HttpPost]
        public async Task<JsonResult> Process(ApprovalInsDetailDTO appInsDetailDto, int processType)
        {
            AjaxResponseModel responseModel = new AjaxResponseModel();

            // An empty string gives default(DateTime), which is 1 January 0001. Otherwise
            // Convert.ToDateTime parses the string with the current culture, matching the ToString
            // used in Process GET.
            appInsDetailDto.StepCreationDate = string.IsNullOrEmpty(appInsDetailDto.StepCreationDateString)
                ? new System.DateTime()
                : System.Convert.ToDateTime(appInsDetailDto.StepCreationDateString);

            WebApiTestUtils _webApiTestUtils = new WebApiTestUtils();
            var authenticationHeaderParams = _webApiTestUtils.GetAuthenticationHeaderParams(HttpContext.Session);

            // Serialization runs on a thread-pool thread and is awaited, so the result is the same
            // as a direct SerializeObject call.
            var serializedAppInsDetailDto = await Task.Run(() =>
            {
                return JsonConvert.SerializeObject(appInsDetailDto);
            });

            var content = new StringContent(serializedAppInsDetailDto, System.Text.Encoding.UTF8, "application/json");

            string approvalsApi = "api/v1/employees/{employeeId:int}/approvals".Replace("{employeeId:int}", HttpContext.Session.GetLogonHRDetail().EmployeeId.ToString());

            RestRequestParameter requestParameter = new RestRequestParameter(TestConstants.WebApiURL + "/" + approvalsApi + "/" + processType + "/process_object", HttpMethod.Post, null, content, "message", authenticationHeaderParams);

            var callResponse = await client.CallRestServiceAsync<StatusCodeResult>(requestParameter);

            if (callResponse.HasSucceeded && callResponse.ResponseHttpStatus == HttpStatusCode.OK)
            {
                responseModel.IsSuccessful = true;
                responseModel.Message = (string)_localizer.Get("OperationSuccessful");

                // For an absence request, the id of the processed object is sent back to the page
                // in InfoMessage as a string.
                if(appInsDetailDto.ProcessTypeId == (int)ApprovalProcessTypeEnum.AbsenceRequest)
                {
                    responseModel.InfoMessage = appInsDetailDto.ProcessObjectId.ToString();
                }
            }
            else
            {
                responseModel.IsSuccessful = false;
                responseModel.Message = (string)_localizer.Get("ErrorDuringOperation") + callResponse.Error?.Message;
            }

            return Json(responseModel);
        }

        /// <summary>
        /// Cuts the nested process object out of the detail JSON and deserializes it into the DTO
        /// that matches processTypeId. Any type not listed below returns null.
        /// </summary>
        private IApprovalProcessObject GetProcessObject(string response, int processTypeId)
        {
            // Searching from index 1 skips the outer object's own opening brace. The nested object
            // must therefore be the first object inside the outer JSON, and the last closing brace
            // before the outer one must be its end.
            int startPoint = response.IndexOf("{", 1);
            int endPoint = response.Substring(0, response.Length - 1).LastIndexOf("}");
            // Worked example: for {"Id":5,"P":{"Q":1}} (length 20), startPoint is 12. Substring(0,
            // 19) drops the outer closing brace, so endPoint is 18, and the length 18-12+1=7
            // yields {"Q":1}.
            var jsonProcessObject = response.Substring(startPoint, (endPoint - startPoint) + 1);

            IApprovalProcessObject processObject = null;
            if (processTypeId == (int)ApprovalProcessTypeEnum.EducationRequest)
            {
                processObject = JsonConvert.DeserializeObject<EducationRequestSummaryDTO>(jsonProcessObject);
            }
            else if (processTypeId == (int)ApprovalProcessTypeEnum.EarnedLeaveUsage)
            {
                processObject = JsonConvert.DeserializeObject<AbsenceUsageDTO>(jsonProcessObject);
            }
            else if (processTypeId == (int)ApprovalProcessTypeEnum.AbsenceRequest)
            {
                processObject = JsonConvert.DeserializeObject<AbsenceRequestDTO>(jsonProcessObject);
            }
            else if (processTypeId == (int)ApprovalProcessTypeEnum.Debit)
            {
                processObject = JsonConvert.DeserializeObject<EmployeeDebitSummaryDTO>(jsonProcessObject);
            }
            else if (processTypeId == (int)ApprovalProcessTypeEnum.EducationApplication)
            {
                processObject = JsonConvert.DeserializeObject<B2EEducationPlanRequestDTO>(jsonProcessObject);
            }
            else if (processTypeId == (int)ApprovalProcessTypeEnum.DocumentRequest)
            {
                processObject = JsonConvert.DeserializeObject<DocumentRequestDTO>(jsonProcessObject);
            }
            else if (processTypeId == (int)ApprovalProcessTypeEnum.PerformanceEffectiveness)
            {
                processObject = JsonConvert.DeserializeObject<PerformanceApprovalDTO>(jsonProcessObject);
            }
            else if (processTypeId == (int)ApprovalProcessTypeEnum.Vacancy)
            {
                processObject = JsonConvert.DeserializeObject<PerRequestFormSummaryDTO>(jsonProcessObject);
            }
            else if (processTypeId == (int)ApprovalProcessTypeEnum.InitiateTrialPeriod)
            {
                // Both trial-period process types use the same DTO.
                processObject = JsonConvert.DeserializeObject<TrialPeriodDTO>(jsonProcessObject);
            }
            else if (processTypeId == (int)ApprovalProcessTypeEnum.ExtendTrialPeriod)
            {
                processObject = JsonConvert.DeserializeObject<TrialPeriodDTO>(jsonProcessObject);
            }

            return processObject;
        }
        #endregion

        #region Mail
        /// <summary>
        /// Reached from a link in an email, so no login and no authentication headers are used; the
        /// key from the link is the only identification passed to the API.
        /// </summary>
        [AllowAnonymous]
        public async Task<ActionResult> MailOperationsWithoutApprovalProcess(string key, int type)
        {
            // The key is sent as a query-string parameter; each parameter name maps to a list of
            // values.
            Dictionary<string, List<string>> queryList = new Dictionary<string, List<string>>
            {
                { "key", new List<string>{ key } }
            };

            // type goes into the route before mail_process_without_approval. The integer the API
            // returns selects the result page content.
            RestRequestParameter requestParameter = new RestRequestParameter(TestConstants.WebApiURL + "/api/v1/b2edashboard/" + type + "/mail_process_without_approval", HttpMethod.Get, queryList, null, "message", null);

            var callResponse = await client.CallRestServiceAsync<int>(requestParameter);

            var model = DetermineOperationSuccessViewContent((int)callResponse.ResultObject);

            return View("OperationSuccess", model);
        }

        /// <summary>
        /// Same flow as MailOperationsWithoutApprovalProcess, but calls the
        /// mail_process_with_approval endpoint.
        /// </summary>
        [AllowAnonymous]
        public async Task<ActionResult> MailOperationsWithApprovalProcess(string key, int type)
        {
            Dictionary<string, List<string>> queryList = new Dictionary<string, List<string>>
            {
                { "key", new List<string>{ key } }
            };

            RestRequestParameter requestParameter = new RestRequestParameter(TestConstants.WebApiURL + "/api/v1/b2edashboard/" + type + "/mail_process_with_approval", HttpMethod.Get, queryList, null, "message", null);

            var callResponse = await client.CallRestServiceAsync<int>(requestParameter);

            var model = DetermineOperationSuccessViewContent((int)callResponse.ResultObject);

            return View("OperationSuccess", model);
        }

        /// <summary>
        /// Maps the integer result from the mail endpoints to an image and a single localized
        /// message. Success and Reject each have their own image. Every other value, including ones
        /// not in EmailResultTypeEnum, gets the third image.
        /// </summary>
        private WithoutLoginContentModel DetermineOperationSuccessViewContent(int type)
        {
            WithoutLoginContentModel model;

            if (type == (int)EmailResultTypeEnum.Success)
            {
                model = new WithoutLoginContentModel
                {
                    ImagePath = "../images/vector/mail-onay.svg",
                    MessageList = new List<string> { (string)_localizer.Get("ConfirmationProcessPerformed") }
                };
            }
            else if (type == (int)EmailResultTypeEnum.Reject)
            {
                model = new WithoutLoginContentModel
                {
                    ImagePath = "../images/vector/mail-ret.svg",
                    MessageList = new List<string> { (string)_localizer.Get("RejectionProcessPerformed") }
                };
            }
            else
            {
                model = new WithoutLoginContentModel
                {
                    ImagePath = "../images/vector/mail-uyari.svg"
                };

                // Among the non-success results, only FailBlackout gets the deleted-absentee
                // message; every other value falls back to the generic message.
                if(type == (int)EmailResultTypeEnum.FailBlackout)
                {
                    model.MessageList = new List<string> { (string)_localizer.Get("CannotPerformedAnyOperationOnDeletedAbsentee") };
                }
                else
                {
                    model.MessageList = new List<string> { (string)_localizer.Get("CannotPerformedAnyOperationsOnAbsentee") };
                }
            }

            return model;
        }

        #endregion
        #endregion

        #region Desing Pages

        public IActionResult Components()
        {
            return View();
        }

        public IActionResult ProductTour()
        {
            return View();
        }

        #endregion

        /// <summary>
        /// Passes an empty LeaveDTO so the view has a model to bind to.
        /// </summary>
        public IActionResult About()
        {
            ViewData["Message"] = "Your application description page.";
            return View(new LeaveDTO());
        }

        /// <summary>
        /// Overrides the class-level menu item name for this action only.
        /// </summary>
        [LMenuItemName("Finance")]
        public IActionResult Contact()
        {
            ViewData["Message"] = "Your contact page.";

            return View();
        }

        /// <summary>
        /// Loads one announcement by id. On a failed call the view gets an empty AnnouncementDTO.
        /// </summary>
        public async Task<IActionResult> AnnouncementDetail(int id)
        {
            AnnouncementDTO model = new AnnouncementDTO();
            WebApiTestUtils _webApiTestUtils = new WebApiTestUtils();
            var authenticationHeaderParams = _webApiTestUtils.GetAuthenticationHeaderParams(HttpContext.Session);
            RestRequestParameter requestParameter = new RestRequestParameter(TestConstants.WebApiURL + "/api/v1/announcement/" + id, HttpMethod.Get, null, null, "message", authenticationHeaderParams);
            var announcementResponse = await client.CallRestServiceAsync<AnnouncementDTO>(requestParameter);
            if (announcementResponse.HasSucceeded)
            {
                model = (AnnouncementDTO)announcementResponse.ResultObject;

                if (model.AnnouncementText == null)
                {
                    model.AnnouncementText = string.Empty;
                }

                // Decoded as the dashboard announcements are; the detail view script-encodes the
                // text itself, so its quotes stay as they are.
                model.AnnouncementText = HttpUtility.HtmlDecode(model.AnnouncementText);
            }

            return View(model);
        }

        public async Task<IActionResult> DownloadAnnouncementDocument(int id, int documentId)
        {
            WebApiTestUtils _webApiTestUtils = new WebApiTestUtils();
            var authenticationHeaderParams = _webApiTestUtils.GetAuthenticationHeaderParams(HttpContext.Session);

            // id and documentId are sent in the query string rather than as route segments.
            RestRequestParameter requestParameter = new RestRequestParameter(TestConstants.WebApiURL + "/api/v1/announcement/document?id=" + id + "&documentId=" + documentId, HttpMethod.Get, null, null, "message", authenticationHeaderParams);

            RestServiceCallResponse response = await client.CallRestServiceAsync<AnnouncementDocumentDTO>(requestParameter);

            var result = (AnnouncementDocumentDTO)response.ResultObject;

            // The octet-stream type together with the server-supplied file name makes the browser
            // download the file instead of displaying it.
            return File(result.Document.Content, "application/octet-stream", result.Document.FileName);
        }

        /// <summary>
        /// Returns the logo stored by the API as base64. If the call fails or returns an empty
        /// string, a file from WebRootPath is served instead, chosen by the IsLogo product setting.
        /// Both cases are served as image/jpeg.
        /// </summary>
        public async Task<FileContentResult> GetB2ELogo()
        {
            WebApiTestUtils _webApiTestUtils = new WebApiTestUtils();
            var authenticationHeaderParams = _webApiTestUtils.GetAuthenticationHeaderParams(HttpContext.Session);

            RestRequestParameter requestParameter = new RestRequestParameter(TestConstants.WebApiURL + "/api/v1/b2edashboard/b2e_logo", HttpMethod.Get, null, null, "message", authenticationHeaderParams);

            // The API is always called first; the fallback path is worked out afterwards whether
            // or not it is needed.
            RestServiceCallResponse response = await client.CallRestServiceAsync<string>(requestParameter);

            string logoPath = string.Empty;

            if (ConfigurationHelper.WebApiProductConf.IsLogo)
            {
                logoPath = @"/IKB2E/images/loginLogo/tigerhr-login-logo.png";
            }
            else
            {
                logoPath = @"/IKB2E/images/loginLogo/netsishr-login-logo.png";
            }

            // The leading slash is removed and slashes become the host's directory separator, so
            // Path.Combine resolves the path under WebRootPath.
            logoPath = logoPath.TrimStart('/').Replace('/', Path.DirectorySeparatorChar);

            // Example: with the first path, the file is read from
            // WebRootPath/IKB2E/images/loginLogo/ under that file name.
            string path = Path.Combine(_env.WebRootPath, logoPath);

            if (response.HasSucceeded)
            {
                string documentContent = (string)response.ResultObject;
                if (documentContent.Length == 0)
                {
                    return new FileContentResult(System.IO.File.ReadAllBytes(path), "image/jpeg");
                }
                else
                {
                    // The result arrives as a JSON string, so its surrounding quotes are removed
                    // before decoding. For example, "iVBOR..." becomes iVBOR..., which
                    // Convert.FromBase64String can read.
                    documentContent = documentContent.Replace(@"""", @"");

                    return new FileContentResult(Convert.FromBase64String(documentContent), "image/jpeg");
                }
            }
            else
            {
                return new FileContentResult(System.IO.File.ReadAllBytes(path), "image/jpeg");
            }
        }

        #region ApprovalGraph

        /// <summary>
        /// Shows the approval graph for one process object. The enum is added to the query string
        /// with ToString, so a defined member is sent by name and an undefined value is sent as its
        /// number.
        /// </summary>
        public async Task<IActionResult> ApprovalGraph(ApprovalProcessTypeEnum approvalProcessType, int processObjectId)
        {
            WebApiTestUtils _webApiTestUtils = new WebApiTestUtils();
            var authenticationHeaderParams = _webApiTestUtils.GetAuthenticationHeaderParams(HttpContext.Session);

            string approvalsApi = "api/v1/employees/{employeeId:int}/approvals".Replace("{employeeId:int}", HttpContext.Session.GetLogonHRDetail().EmployeeId.ToString());

            RestRequestParameter requestParameter = new RestRequestParameter(TestConstants.WebApiURL + "/" + approvalsApi + "/b2e_graph?approvalProcessType=" + approvalProcessType + "&processObjectId=" + processObjectId,
                HttpMethod.Get, null, null, "message", authenticationHeaderParams);

            RestServiceCallResponse response = await client.CallRestServiceAsync<B2EApprovalGraphDTO>(requestParameter);

            var approvalGraphDto = (B2EApprovalGraphDTO)response.ResultObject;

            return View(approvalGraphDto);
        }
        #endregion
    }
}
