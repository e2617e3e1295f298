/*
 * Serves the HR suggestion and complaint pages. Each action reads authentication headers from the
 * session and sends one REST request to the suggestion_complaint web API through the controller's
 * client. It then renders a view with the cast result, returns the result as JSON, or redirects to
 * List with a success or error notification. List is the landing page: it records committee
 * membership, resolves the selected tab and saves the unread count for the assignments tab into
 * the session view data. The add, delete and evaluation posts count only one specific HTTP status
 * as success, and they redirect to List whatever the outcome.
 */
namespace ObreVio.B2E.UI.Controllers.HRController
{
    using ObreVio.Services.Client;
    using ObreVio.B2E.UI.CustomLocalizationServices;
    using ObreVio.B2E.UI.Extensions;
    using ObreVio.B2E.UI.Helpers;

    using ObreVio.Objects;
    using ObreVio.Objects.Attributes;
    using ObreVio.Objects.Domain.SuggestionComplaint;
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
    using System.Security.Claims;
    using System.Text;
    using System.Threading.Tasks;

    [LMenuItemName("SuggestionComplaint")]
    [Authorize]
    public partial class SuggestionComplaintController: LHrController
    {
        /// <summary>
        /// Each controller instance creates its own RestServiceClient, and every action reuses it.
        /// ASP.NET Core builds a controller per request by default, so in practice there is one
        /// client per request.
        /// </summary>
        public SuggestionComplaintController(IControllerLocalizerService localizer,
            IHostingEnvironment hostingEnvironment,
            ILogger<SuggestionComplaintController> logger)
            : base(logger)
        {
            client = new RestServiceClient();
            _localizer = localizer;
            _hostingEnvironment = hostingEnvironment;
        }

        /// <summary>
        /// The title is looked up through the localizer on every read, so it follows the current
        /// request's culture rather than a value cached at construction.
        /// </summary>
        public override string PageTitle
        {
            get
            {
                return _localizer.Get("SuggestionFeedback");
            }
        }

        /// <summary>
        /// The icon is a fixed CSS class string returned as it stands.
        /// </summary>
        public override string IconClass
        {
            get
            {
                return "teltevex-quill-circle";
            }
        }

        /// <summary>
        /// This controller switches the add-leave button off and the add-suggestion button on by
        /// overriding these base-class flags.
        /// </summary>
        public override bool IsAddLeaveButtonEnable
        {
            get
            {
                return false;
            }
        }

        public override bool IsAddSuggestionButtonEnable
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// Renders the Leave view with no model and makes no API call.
        /// </summary>
        public ActionResult Leave()
        {
            return View();
        }

        /// <summary>
        /// selectedTabIndex defaults to 0, and an explicit null from the query string is also
        /// treated as 0 further down.
        /// </summary>
        public async Task<IActionResult> List(int? selectedTabIndex = 0)
        {
            // Headers are rebuilt from the current session on each call rather than cached, so a
            // changed session is picked up on the next request.
            WebApiTestUtils gu = new WebApiTestUtils();
            var headers = gu.GetAuthenticationHeaderParams(HttpContext.Session);

            RestRequestParameter restRequestParameterParam = new RestRequestParameter(
                TestConstants.WebApiURL + "/api/v1/suggestion_complaint/is_in_committee",
                HttpMethod.Get, null, null, "message", headers);

            // CallRestServiceAsync is typed as bool, so ResultObject is expected to hold a bool. If
            // the call fails and ResultObject is null, the value defaults to false.
            RestServiceCallResponse response = await this.client.CallRestServiceAsync<bool>(restRequestParameterParam);
            ViewBag.IsInCommittee = response?.ResultObject is bool inCommittee && inCommittee;

            // The view data helper is read from the session, changed below and then written back.
            // Skipping the write-back would keep the new tab index and count from being stored.
            var viewData = HttpContext.Session.GetViewDataHelper();

            ViewBag.SelectedTabIndex = viewData.DetermineSelectedTabIndex<B2ESuggestionComplaintViewData>(selectedTabIndex ?? 0);

            var tab = viewData.ViewData.SuggestionComplaint.MySuggestionAssignmentsTab;

            // The 1 passed here goes with the assignments tab, and the evaluation posts redirect
            // back with selectedTabIndex = 1.
            var count = await GetUnreadNotificationCountByTab(ModuleEnum.SuggestionComplaint, 1);
            tab.NotificationCount = count;

            // This must run after the count is set on the tab so that the stored view data
            // includes it.
            HttpContext.Session.SetViewDataHelper(viewData);

            return View();
        }

        /// <summary>
        /// The API decides whose suggestions to return through the "me" path segment and the
        /// session headers; the controller passes no user id.
        /// </summary>
        public async Task<IActionResult> MySuggestions()
        {
            WebApiTestUtils gu = new WebApiTestUtils();
            var headers = gu.GetAuthenticationHeaderParams(HttpContext.Session);

            RestRequestParameter restRequestParameterParam = new RestRequestParameter(
                TestConstants.WebApiURL + "/api/v1/suggestion_complaint/me/suggestions",
                HttpMethod.Get, null, null, "message", headers);

            RestServiceCallResponse response = await this.client.CallRestServiceAsync<List<SuggestionDTO>>(restRequestParameterParam);

            // The explicit cast turns a null ResultObject into a null model, so the view must cope
            // with a failed call. The cast throws if the object is some other type.
            return View((List<SuggestionDTO>)response.ResultObject);
        }

        /// <summary>
        /// Lists the assignments for the current user. MyEvaluation calls the same endpoint with
        /// the same model type and differs only in the view it renders.
        /// </summary>
        public async Task<IActionResult> MySuggestionAssignments()
        {
            WebApiTestUtils gu = new WebApiTestUtils();
            var headers = gu.GetAuthenticationHeaderParams(HttpContext.Session);

            RestRequestParameter restRequestParameterParam = new RestRequestParameter(
                TestConstants.WebApiURL + "/api/v1/suggestion_complaint/me/assignments",
                HttpMethod.Get, null, null, "message", headers);

            RestServiceCallResponse response = await this.client.CallRestServiceAsync<List<SuggestionAssignmentDTO>>(restRequestParameterParam);

            return View((List<SuggestionAssignmentDTO>)response.ResultObject);
        }

        /// <summary>
        /// Returns the situations as JSON for client-side scripts rather than rendering a view.
        /// </summary>
        public async Task<IActionResult> _GetSuggestionSituations()
        {
            WebApiTestUtils gu = new WebApiTestUtils();
            var headers = gu.GetAuthenticationHeaderParams(HttpContext.Session);
            
            RestRequestParameter restRequestParameterParam = new RestRequestParameter(
                TestConstants.WebApiURL + "/api/v1/suggestion_complaint/suggestion_situations",
                HttpMethod.Get, null, null, "message", headers);

            RestServiceCallResponse response = await this.client.CallRestServiceAsync<List<SuggestionSituationDTO>>(restRequestParameterParam);
            List<SuggestionSituationDTO> situations = (List<SuggestionSituationDTO>)response.ResultObject;
            return Json(situations);
        }

        /// <summary>
        /// When allCategories is true, a synthetic entry with Code -1 is put at the front of the
        /// list. For example, a server list [A, B] becomes [All categories (-1), A, B], and with
        /// false the list is returned unchanged.
        /// </summary>
        public async Task<IActionResult> _GetSuggestionCategories(bool allCategories = true)
        {
            WebApiTestUtils gu = new WebApiTestUtils();
            var headers = gu.GetAuthenticationHeaderParams(HttpContext.Session);
            
            RestRequestParameter restRequestParameterParam = new RestRequestParameter(
                TestConstants.WebApiURL + "/api/v1/suggestion_complaint/suggestion_categories",
                HttpMethod.Get, null, null, "message", headers);

            RestServiceCallResponse response = await this.client.CallRestServiceAsync<List<SuggestionCategoryDTO>>(restRequestParameterParam);
            List<SuggestionCategoryDTO> categories = (List<SuggestionCategoryDTO>)response.ResultObject;

            if (allCategories)
            {
                var allCategory = new SuggestionCategoryDTO
                {
                    Code = -1,
                    Name = _localizer.Get("AllCategories")
                };
                // Inserting at index 0 makes the "all" option the first item in the returned JSON.
                categories.Insert(0, allCategory);
            }

            return Json(categories);
        }

        /// <summary>
        /// The GET overload only shows the empty entry form, and the POST overload below handles
        /// submission.
        /// </summary>
        public IActionResult Add()
        {
            return View();
        }

        /// <summary>
        /// The model-bound DTO is serialized to JSON and posted to the base suggestion_complaint
        /// route.
        /// </summary>
        [HttpPost]
        public async Task<IActionResult> Add(SuggestionDTO dto)
        {
            WebApiTestUtils gu = new WebApiTestUtils();
            var headers = gu.GetAuthenticationHeaderParams(HttpContext.Session);

            // Serialization is moved onto a thread-pool task and awaited; the resulting string is
            // the whole request body.
            var valueAsJson = await Task.Run(() => JsonConvert.SerializeObject(dto));

            StringContent httpContent = new StringContent(valueAsJson, Encoding.UTF8, "application/json");

            RestRequestParameter restRequestParameterParam = new RestRequestParameter(
                TestConstants.WebApiURL + "/api/v1/suggestion_complaint",
                HttpMethod.Post, null, httpContent, "message", headers);

            RestServiceCallResponse response =
                await this.client.CallRestServiceAsync<StatusCodeResult>(restRequestParameterParam);

            ViewBag.SelectedTabIndex = 0;
            // Success needs both a successful call and exactly 201 Created, so a 200 reply falls
            // to the error branch.
            if (response.HasSucceeded && response.ResponseHttpStatus == HttpStatusCode.Created)
            {
                AddSuccessNotification(_localizer.Get("OperationSuccessful"));
                return RedirectToAction("List", "SuggestionComplaint");
            }

            // The error text is the localized prefix followed by the API error message. When Error
            // is null the ?. yields null and only the prefix is shown.
            AddErrorNotification(_localizer.Get("ErrorOnAbsenceRequest") + response.Error?.Message);
            return RedirectToAction("List", "SuggestionComplaint");
        }

        /// <summary>
        /// The suggestion id is appended to the URL path as a plain number, for example id 42 gives
        /// .../suggestion/42.
        /// </summary>
        public async Task<IActionResult> ViewSuggestion(int id)
        {
            WebApiTestUtils gu = new WebApiTestUtils();
            var headers = gu.GetAuthenticationHeaderParams(HttpContext.Session);

            RestRequestParameter restRequestParameterParam = new RestRequestParameter(
                TestConstants.WebApiURL + "/api/v1/suggestion_complaint/suggestion/" + id,
                HttpMethod.Get, null, null, "message", headers);

            RestServiceCallResponse response = await this.client.CallRestServiceAsync<SuggestionDTO>(restRequestParameterParam);

            return View((SuggestionDTO)response.ResultObject);
        }

        /// <summary>
        /// Shows a confirmation view whose model carries only the Code. No API call is made until
        /// the POST below.
        /// </summary>
        public IActionResult DeleteSuggestion(int id)
        {
            SuggestionDTO dtoParam = new SuggestionDTO() { Code = id };
            return View(dtoParam);
        }

        /// <summary>
        /// The deletion is sent as an HTTP DELETE with the id in the path and no body.
        /// </summary>
        [HttpPost]
        public async Task<IActionResult> DeleteSuggestionAsync(int id)
        {
            WebApiTestUtils gu = new WebApiTestUtils();
            var headers = gu.GetAuthenticationHeaderParams(HttpContext.Session);
            
            RestRequestParameter restRequestParameterParam = new RestRequestParameter(
                TestConstants.WebApiURL + "/api/v1/suggestion_complaint/delete_suggestion/" + id,
                HttpMethod.Delete, null, null, "message", headers);

            RestServiceCallResponse response = await this.client.CallRestServiceAsync<StatusCodeResult>(restRequestParameterParam);

            // Only 200 OK counts as success here, so a 204 No Content reply is reported as an
            // error.
            if (response.HasSucceeded && response.ResponseHttpStatus == HttpStatusCode.OK)
            {
                AddSuccessNotification(_localizer.Get("OperationSuccessful"));
                return RedirectToAction("List", "SuggestionComplaint");
            }

            AddErrorNotification(_localizer.Get("ErrorDuringOperation") + response.Error?.Message);
            return RedirectToAction("List", "SuggestionComplaint");
        }

        /// <summary>
        /// The request matches MySuggestionAssignments; only the view used to display the list
        /// differs.
        /// </summary>
        public async Task<IActionResult> MyEvaluation()
        {
            WebApiTestUtils gu = new WebApiTestUtils();
            var headers = gu.GetAuthenticationHeaderParams(HttpContext.Session);

            RestRequestParameter restRequestParameterParam = new RestRequestParameter(
                TestConstants.WebApiURL + "/api/v1/suggestion_complaint/me/assignments",
                HttpMethod.Get, null, null, "message", headers);

            RestServiceCallResponse response = await this.client.CallRestServiceAsync<List<SuggestionAssignmentDTO>>(restRequestParameterParam);

            return View((List<SuggestionAssignmentDTO>)response.ResultObject);
        }

        /// <summary>
        /// The suggestionId goes in the path of the member/assignments route and returns every
        /// assignment attached to that suggestion.
        /// </summary>
        public async Task<IActionResult> CommitteeMembersEvaluations(int suggestionId)
        {
            WebApiTestUtils gu = new WebApiTestUtils();
            var headers = gu.GetAuthenticationHeaderParams(HttpContext.Session);

            RestRequestParameter restRequestParameterParam = new RestRequestParameter(
                TestConstants.WebApiURL + "/api/v1/suggestion_complaint/member/assignments/" + suggestionId,
                HttpMethod.Get, null, null, "message", headers);

            RestServiceCallResponse response =
                await this.client.CallRestServiceAsync<List<SuggestionAssignmentDTO>>(restRequestParameterParam);

            return View((List<SuggestionAssignmentDTO>)response.ResultObject);
        }

        /// <summary>
        /// Builds a new assignment for the given suggestion and employee and fills in the
        /// suggestion details from the API so the form can show them.
        /// </summary>
        public async Task<IActionResult> AddEvaluation(int? suggestionCode, int employeeId)
        {
            var assignmentDto = new SuggestionAssignmentDTO();
            WebApiTestUtils gu = new WebApiTestUtils();
            var headers = gu.GetAuthenticationHeaderParams(HttpContext.Session);

            RestRequestParameter restRequestParameterParam = new RestRequestParameter(
                TestConstants.WebApiURL + "/api/v1/suggestion_complaint/suggestion/" + suggestionCode,
                HttpMethod.Get, null, null, "message", headers);

            RestServiceCallResponse response =
                await this.client.CallRestServiceAsync<SuggestionDTO>(restRequestParameterParam);
            assignmentDto.Suggestion = (SuggestionDTO)response.ResultObject;
            // suggestionCode must have a value, because Nullable.Value throws
            // InvalidOperationException on null. Because the fetch above has already run, a
            // missing code surfaces only here.
            assignmentDto.SuggestionCode = suggestionCode.Value;
            assignmentDto.EmployeeCode = employeeId;

            return View(assignmentDto);
        }

        /// <summary>
        /// Loads an existing assignment by its id and passes it straight to the edit form.
        /// </summary>
        public async Task<IActionResult> EditEvaluation(int id)
        {
            WebApiTestUtils gu = new WebApiTestUtils();
            var headers = gu.GetAuthenticationHeaderParams(HttpContext.Session);

            RestRequestParameter restRequestParameterParam = new RestRequestParameter(
                TestConstants.WebApiURL + "/api/v1/suggestion_complaint/suggestion_assignment/" + id,
                HttpMethod.Get, null, null, "message", headers);

            RestServiceCallResponse response =
                await this.client.CallRestServiceAsync<SuggestionAssignmentDTO>(restRequestParameterParam);

            SuggestionAssignmentDTO model = (SuggestionAssignmentDTO)response.ResultObject;
            return View(model);
        }

        /// <summary>
        /// New evaluations are posted to add_assignment, and only 201 Created counts as success.
        /// </summary>
        [HttpPost]
        public async Task<IActionResult> AddEvaluation(SuggestionAssignmentDTO dto)
        {
            WebApiTestUtils gu = new WebApiTestUtils();
            var headers = gu.GetAuthenticationHeaderParams(HttpContext.Session);

            var valueAsJson = await Task.Run(() => JsonConvert.SerializeObject(dto));

            StringContent httpContent = new StringContent(valueAsJson, Encoding.UTF8, "application/json");

            RestRequestParameter restRequestParameterParam = new RestRequestParameter(
                TestConstants.WebApiURL + "/api/v1/suggestion_complaint/add_assignment/",
                HttpMethod.Post, null, httpContent, "message", headers);

            RestServiceCallResponse response =
                await this.client.CallRestServiceAsync<StatusCodeResult>(restRequestParameterParam);

            if (response.HasSucceeded && response.ResponseHttpStatus == HttpStatusCode.Created)
            {
                AddSuccessNotification(_localizer.Get("OperationSuccessful"));
                // Url.Action adds selectedTabIndex = 1 to the query string, so List opens on that
                // tab in both the success and error branches.
                return Redirect(Url.Action("List", "SuggestionComplaint", new { selectedTabIndex = 1 }));
            }

            AddErrorNotification(_localizer.Get("ErrorOnAbsenceRequest") + response.Error?.Message);
            return Redirect(Url.Action("List", "SuggestionComplaint", new { selectedTabIndex = 1 }));
        }

        /// <summary>
        /// Updates are also sent with HTTP POST, to update_assignment. Unlike the add path, only
        /// 200 OK counts as success.
        /// </summary>
        [HttpPost]
        public async Task<IActionResult> EditEvaluation(SuggestionAssignmentDTO dto)
        {
            WebApiTestUtils gu = new WebApiTestUtils();
            var headers = gu.GetAuthenticationHeaderParams(HttpContext.Session);

            var valueAsJson = await Task.Run(() => JsonConvert.SerializeObject(dto));

            StringContent httpContent = new StringContent(valueAsJson, Encoding.UTF8, "application/json");

            RestRequestParameter restRequestParameterParam = new RestRequestParameter(
                TestConstants.WebApiURL + "/api/v1/suggestion_complaint/update_assignment/",
                HttpMethod.Post, null, httpContent, "message", headers);

            RestServiceCallResponse response =
                await this.client.CallRestServiceAsync<StatusCodeResult>(restRequestParameterParam);

            if (response.HasSucceeded && response.ResponseHttpStatus == HttpStatusCode.OK)
            {
                AddSuccessNotification(_localizer.Get("OperationSuccessful"));
                return Redirect(Url.Action("List", "SuggestionComplaint", new { selectedTabIndex = 1 }));
            }

            // The error text uses the ErrorDuringOperation key, and the API error message is
            // appended when one is present.
            AddErrorNotification(_localizer.Get("ErrorDuringOperation") + response.Error?.Message);
            return Redirect(Url.Action("List", "SuggestionComplaint", new { selectedTabIndex = 1 }));
        }
    }
}
