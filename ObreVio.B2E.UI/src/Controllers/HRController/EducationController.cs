/*
 * Serves the employee-facing education pages: the tabbed root page, grids of the user's own and
 * team education requests, attended educations, education plans and educator plans, and the forms
 * that create, edit, delete and cancel requests and plan participation. Each action that talks to
 * the web API builds a RestRequestParameter from a URL under TestConstants.WebApiURL and the
 * authentication headers that WebApiTestUtils reads from the session, then sends it through the
 * shared client. Grid actions hand the paged result to the converter and return a Kendo
 * DataSourceResult as JSON, while lookup actions return the deserialized list directly. Form posts
 * serialize their model as a JSON body and report the outcome either as an AjaxResponseModel or as
 * a notification followed by a redirect to List. Dialog GET actions mostly render a view holding
 * just the code or id, and the matching POST performs the API call.
 */
using ObreVio.Objects.Enums;
using ObreVio.Services.Client;
using Kendo.Mvc.UI;
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Mvc;
using Newtonsoft.Json;
using ObreVio.Objects.Domain.Education;
using ObreVio.Objects.Domain.General;
using ObreVio.Objects.UI.ViewData;
using ObreVio.B2E.UI.CustomLocalizationServices;
using ObreVio.B2E.UI.Extensions;
using ObreVio.B2E.UI.Controllers.Converters;
using ObreVio.B2E.UI.Models;
using ObreVio.Objects.UI;
using Microsoft.Extensions.Logging;
using ObreVio.Objects.Domain.Performance;
using ObreVio.Objects.Enums.Performance;
using ObreVio.Objects.Attributes;
using Microsoft.AspNetCore.Authorization;
using ObreVio.Objects.Enums.Notification;

namespace ObreVio.B2E.UI.Controllers.HRController
{
    /// <summary>
    /// Authorize applies to every action in this controller, so an unauthenticated request reaches
    /// none of them.
    /// </summary>
    [LMenuItemName("Education")]
    [Authorize]
    public class EducationController : LHrController
    {


        /// <summary>
        /// Only the localizer and logger come from dependency injection; the REST client and the
        /// paged-result converter are created here for each controller instance, and the logger is
        /// passed on to the base class.
        /// </summary>
        public EducationController(IControllerLocalizerService localizer, ILogger<EducationController> logger)
            : base(logger)
        {

            client = new RestServiceClient();
            _localizer = localizer;

            _pagedResultToDataSourceResultConverter = new PagedResultToDataSourceResultConverter();
        }

        /// <summary>
        /// The title is looked up through the localizer on every read of the property rather than
        /// being cached.
        /// </summary>
        public override string PageTitle { get { return (string)_localizer.Get("Education"); } }
        public override string IconClass { get { return "logo-book-flip-page"; } }

        /// <summary>
        /// Root page for the education tabs; it picks the tab to open and refreshes the unread
        /// notification counts kept in the session view data.
        /// </summary>
        public async Task<IActionResult> List(int? selectedTabIndex = 0)
        {

            // A null selectedTabIndex becomes 0 through GetValueOrDefault, and that value is
            // handed to DetermineSelectedTabIndex for B2EEducationViewData, whose result becomes
            // the model's SelectedTabIndex.
            var model = new EducationMenuRootDTO() { SelectedTabIndex = HttpContext.Session.GetViewDataHelper().DetermineSelectedTabIndex<B2EEducationViewData>(selectedTabIndex.GetValueOrDefault()) };

            var viewDataHelper = HttpContext.Session.GetViewDataHelper();
            // The two unread counts are fetched one after the other, each for ModuleEnum.Education
            // and the tab's enum value cast to int.
            viewDataHelper.ViewData.Education.MyEducationRequestsTab.NotificationCount = await this.GetUnreadNotificationCountByTab(ModuleEnum.Education, (int)EducationTabEnum.MyEducationRequests);
            viewDataHelper.ViewData.Education.MyEducationsTab.NotificationCount = await this.GetUnreadNotificationCountByTab(ModuleEnum.Education, (int)EducationTabEnum.MyEducations);
            // The helper is written back after both counts are set so the session holds the
            // updated counts for later reads.
            HttpContext.Session.SetViewDataHelper(viewDataHelper);

            return View(model);
        }

        #region MyEducationRequests
        public IActionResult MyEducationRequests()
        {
            return View();
        }

        /// <summary>
        /// Grid data source for the user's own education requests; the Kendo request carries
        /// paging, sorting and grouping, and filter is a separate string.
        /// </summary>
        public async Task<IActionResult> _GetMyEducationRequests([DataSourceRequest] DataSourceRequest request, string filter)
        {
            // The filter string goes through ReplaceFilterMember with "Display" and an empty
            // string before it is sent to the API.
            filter = filter.ReplaceFilterMember("Display", string.Empty);

            var webApiTestUtils = new WebApiTestUtils();
            var authenticationHeaderParams = webApiTestUtils.GetAuthenticationHeaderParams(HttpContext.Session);
            var url = TestConstants.WebApiURL + $"/api/v1/education/me/education_requests";
            var method = System.Net.Http.HttpMethod.Get;
            var requestParameter = new RestRequestParameter(
                url,
                method,
                SetParametersWithPaging(request, filter: filter),
                null,
                requestHeaderParams: authenticationHeaderParams
            );

            var result = await client.CallRestServiceAsync<PagedResultDto<EducationRequestGridDTO>>(requestParameter);
            // If the call failed or returned another type, the as-cast yields null, and that null
            // is what the converter receives.
            var data = (result.ResultObject as IPagedResult<EducationRequestGridDTO>);
            // The original Kendo request is passed along so the converter can shape the result for
            // the grid that asked.
            var grid = _pagedResultToDataSourceResultConverter.ConvertToDataSourceResult(data, request);

            return Json(grid);
        }

        /// <summary>
        /// Lookup source listing all education definitions; nothing from the caller is sent to the
        /// API, and the text argument plays no part in the request.
        /// </summary>
        public async Task<JsonResult> EducationDefinitionLookUp(string text)
        {
            var webApiTestUtils = new WebApiTestUtils();
            var authenticationHeaderParams = webApiTestUtils.GetAuthenticationHeaderParams(HttpContext.Session);
            var requestParameter = new RestRequestParameter(
                TestConstants.WebApiURL + $"/api/v1/education/education_definition_list",
                System.Net.Http.HttpMethod.Get,
                null,
                null,
                requestHeaderParams: authenticationHeaderParams
            );

            var result = await client.CallRestServiceAsync<List<EducationDefinitionDTO>>(requestParameter);
            // When ResultObject is not a List of EducationDefinitionDTO the as-cast gives null, so
            // the JSON result wraps null instead of a list.
            return Json(result.ResultObject as List<EducationDefinitionDTO>);
        }

        /// <summary>
        /// Same lookup shape as EducationDefinitionLookUp, but it reads the requestable definitions
        /// endpoint.
        /// </summary>
        public async Task<JsonResult> RequestableEducationDefinitionLookUp(string text)
        {
            var webApiTestUtils = new WebApiTestUtils();
            var authenticationHeaderParams = webApiTestUtils.GetAuthenticationHeaderParams(HttpContext.Session);
            var requestParameter = new RestRequestParameter(
                TestConstants.WebApiURL + $"/api/v1/education/requestable_education_definition_list",
                System.Net.Http.HttpMethod.Get,
                null,
                null,
                requestHeaderParams: authenticationHeaderParams
            );

            var result = await client.CallRestServiceAsync<List<EducationDefinitionDTO>>(requestParameter);
            return Json(result.ResultObject as List<EducationDefinitionDTO>);
        }

        public ActionResult RequestEducation()
        {
            // The form opens with the demandant set to the logged-on employee's id taken from the
            // session's HR detail.
            var model = new B2EEducationRequestDTO() { DemandantEmployeeId = HttpContext.Session.GetLogonHRDetail().EmployeeId };

            return View(model);
        }
        [HttpPost]
        public async Task<IActionResult> RequestEducation(B2EEducationRequestDTO model)
        {
            var webApiTestUtils = new WebApiTestUtils();
            var authenticationHeaderParams = webApiTestUtils.GetAuthenticationHeaderParams(HttpContext.Session);
            // Task.Run moves the Json.NET serialization onto a thread-pool thread; the awaited
            // string is the full JSON body of the model.
            string user = await Task.Run(() => JsonConvert.SerializeObject(model));
            // The body is sent as UTF-8 with the application/json media type.
            StringContent content = new StringContent(user, System.Text.Encoding.UTF8, "application/json");
            var requestParameter = new RestRequestParameter(
                TestConstants.WebApiURL + $"/api/v1/education/me/request_education",
                System.Net.Http.HttpMethod.Post,
                null,
                content,
                requestHeaderParams: authenticationHeaderParams);

            // StatusCodeResult is only the deserialization target; the outcome is judged from
            // HasSucceeded and ResponseHttpStatus, and ResultObject is never read.
            var result = await client.CallRestServiceAsync<StatusCodeResult>(requestParameter);

            var data = new AjaxResponseModel();
            // Only 201 Created counts as success here, so a succeeded call that returns 200 OK is
            // reported as a failure.
            if (result.HasSucceeded && result.ResponseHttpStatus == System.Net.HttpStatusCode.Created)
            {
                data.IsSuccessful = true;
                data.Message = (string)_localizer.Get("OperationSuccessful");

                return Json(data);
            }

            data.IsSuccessful = false;
            // The localized error text and the API message are joined by a newline; when
            // result.Error is null the null-conditional yields null and the message ends with the
            // newline alone.
            data.Message = ((string)_localizer.Get("ErrorDuringOperation")) + "\n" + result.Error?.Message;

            return Json(data);
        }

        /// <summary>
        /// Loads one education request by code for editing; the code is appended to the path, so
        /// code A1 requests .../education_request/A1.
        /// </summary>
        public async Task<IActionResult> EditEducationRequest(string code)
        {

            var webApiTestUtils = new WebApiTestUtils();
            var authenticationHeaderParams = webApiTestUtils.GetAuthenticationHeaderParams(HttpContext.Session);
            var requestParameter = new RestRequestParameter(
                TestConstants.WebApiURL + $"/api/v1/education/education_request/" + code,
                System.Net.Http.HttpMethod.Get,
                null,
                null,
                requestHeaderParams: authenticationHeaderParams
            );

            var result = await client.CallRestServiceAsync<B2EEducationRequestDTO>(requestParameter);
            // A failed or mismatched response leaves model null, and the view is rendered with
            // that null model.
            var model = (result.ResultObject as B2EEducationRequestDTO);

            return View(model);
        }

        [HttpPost]
        public async Task<IActionResult> EditEducationRequest(B2EEducationRequestDTO model)
        {

            var webApiTestUtils = new WebApiTestUtils();
            var authenticationHeaderParams = webApiTestUtils.GetAuthenticationHeaderParams(HttpContext.Session);
            string user = await Task.Run(() => JsonConvert.SerializeObject(model));
            StringContent content = new StringContent(user, System.Text.Encoding.UTF8, "application/json");
            var requestParameter = new RestRequestParameter(
                TestConstants.WebApiURL + $"/api/v1/education/update_education_request",
                System.Net.Http.HttpMethod.Post,
                null,
                content,
                requestHeaderParams: authenticationHeaderParams);

            var result = await client.CallRestServiceAsync<StatusCodeResult>(requestParameter);

            var data = new AjaxResponseModel();
            if (result.HasSucceeded && result.ResponseHttpStatus == System.Net.HttpStatusCode.OK)
            {
                data.IsSuccessful = true;
                data.Message = (string)_localizer.Get("OperationSuccessful");

                return Json(data);
            }

            data.IsSuccessful = false;
            // No separator is placed between the localized text and the API message, so the two
            // run together, and a null error leaves only the localized text.
            data.Message = ((string)_localizer.Get("ErrorDuringOperation")) + result.Error?.Message;

            return Json(data);
        }

        /// <summary>
        /// Confirmation dialog; the model carries nothing but the code to delete.
        /// </summary>
        public IActionResult DeleteEducationRequest(string code)
        {
            return View(new B2EEducationRequestDTO() { Code = code });
        }

        [HttpPost]
        public async Task<IActionResult> DeleteEducationRequestAsync(string code)
        {
            var webApiTestUtils = new WebApiTestUtils();
            var authenticationHeaderParams = webApiTestUtils.GetAuthenticationHeaderParams(HttpContext.Session);
            var requestParameter = new RestRequestParameter(
                TestConstants.WebApiURL + $"/api/v1/education/delete_education_request/" + code,
                System.Net.Http.HttpMethod.Delete,
                null,
                null,
                requestHeaderParams: authenticationHeaderParams
            );

            var result = await client.CallRestServiceAsync<StatusCodeResult>(requestParameter);

            // Success and failure both redirect to List; only the notification queued for the next
            // page differs.
            if (result.HasSucceeded && result.ResponseHttpStatus == System.Net.HttpStatusCode.OK)
            {
                AddSuccessNotification((string)_localizer.Get("OperationSuccessful"));

                return RedirectToAction("List", "Education");
            }

            AddErrorNotification(((string)_localizer.Get("ErrorDuringOperation")) + result.Error?.Message);

            return RedirectToAction("List", "Education");

        }
        /// <summary>
        /// Reads the same education_request endpoint as the edit GET and renders it in a view-only
        /// page.
        /// </summary>
        public async Task<IActionResult> ViewEducationRequest(string code)
        {

            var webApiTestUtils = new WebApiTestUtils();
            var authenticationHeaderParams = webApiTestUtils.GetAuthenticationHeaderParams(HttpContext.Session);
            var requestParameter = new RestRequestParameter(
                TestConstants.WebApiURL + $"/api/v1/education/education_request/" + code,
                System.Net.Http.HttpMethod.Get,
                null,
                null,
                requestHeaderParams: authenticationHeaderParams
            );

            var result = await client.CallRestServiceAsync<B2EEducationRequestDTO>(requestParameter);
            var model = (result.ResultObject as B2EEducationRequestDTO);

            return View(model);
        }


        public IActionResult CancelMyEducationRequestParticipation(string code)
        {
            // The request code is carried in the Id property of B2EEducationNotJoinDTO.
            return View(new B2EEducationNotJoinDTO() { Id = code });
        }

        [HttpPost]
        public async Task<JsonResult> CancelMyEducationRequestParticipation(B2EEducationNotJoinDTO model)
        {
            var webApiTestUtils = new WebApiTestUtils();
            var authenticationHeaderParams = webApiTestUtils.GetAuthenticationHeaderParams(HttpContext.Session);

            string user = await Task.Run(() => JsonConvert.SerializeObject(model));

            StringContent content = new StringContent(user, System.Text.Encoding.UTF8, "application/json");

            var requestParameter = new RestRequestParameter(
                TestConstants.WebApiURL + $"/api/v1/education/me/cancel_education_request_participation/",
                System.Net.Http.HttpMethod.Post,
                null,
                content,
                requestHeaderParams: authenticationHeaderParams);

            var result = await client.CallRestServiceAsync<StatusCodeResult>(requestParameter);

            var data = new AjaxResponseModel();
            if (result.HasSucceeded && result.ResponseHttpStatus == System.Net.HttpStatusCode.OK)
            {
                data.IsSuccessful = true;
                data.Message = (string)_localizer.Get("OperationSuccessful");

                return Json(data);
            }

            data.IsSuccessful = false;
            // The failure message is the API error text alone, without the localized prefix, so a
            // null error leaves Message null.
            data.Message = result.Error?.Message;

            return Json(data);
        }

        public IActionResult CancelMyEducationPlanParticipation(string code)
        {
            // Same dialog shape as the request participation cancel, with the plan code stored in
            // Id.
            return View(new B2EEducationNotJoinDTO() { Id = code });
        }

        [HttpPost]
        public async Task<JsonResult> CancelMyEducationPlanParticipation(B2EEducationNotJoinDTO model)
        {
            var webApiTestUtils = new WebApiTestUtils();
            var authenticationHeaderParams = webApiTestUtils.GetAuthenticationHeaderParams(HttpContext.Session);

            string user = await Task.Run(() => JsonConvert.SerializeObject(model));

            StringContent content = new StringContent(user, System.Text.Encoding.UTF8, "application/json");

            var requestParameter = new RestRequestParameter(
                TestConstants.WebApiURL + $"/api/v1/education/me/cancel_education_plan_participation",
                System.Net.Http.HttpMethod.Post,
                null,
                content,
                requestHeaderParams: authenticationHeaderParams);

            var result = await client.CallRestServiceAsync<StatusCodeResult>(requestParameter);

            var data = new AjaxResponseModel();
            if (result.HasSucceeded && result.ResponseHttpStatus == System.Net.HttpStatusCode.OK)
            {
                data.IsSuccessful = true;
                data.Message = (string)_localizer.Get("OperationSuccessful");

                return Json(data);
            }

            data.IsSuccessful = false;
            // As with request participation, a failure reports only the API's error text, which
            // may be null.
            data.Message = result.Error?.Message;

            return Json(data);
        }

        public ActionResult RequestEducationForMyTeam()
        {
            // The team request form starts from an empty root DTO; the employees are chosen on the
            // page and posted as employeeList.
            var model = new EducationSubRequestRootDTO();

            return View(model);

        }

        [HttpPost]
        public async Task<IActionResult> RequestEducationForMyTeam(string educationCode, string requestReason, string requestBeginDate, string requestEndDate, string employeeList)
        {
            var model = new B2EEducationRequestDTO()
            {
                RequestReason = requestReason,
                EducationCode = educationCode,
                PlanRequestBegin = Convert.ToDateTime(requestBeginDate),
                PlanRequestEnd = Convert.ToDateTime(requestEndDate)
            };

            var webApiTestUtils = new WebApiTestUtils();
            var authenticationHeaderParams = webApiTestUtils.GetAuthenticationHeaderParams(HttpContext.Session);
            string user = await Task.Run(() => JsonConvert.SerializeObject(model));
            StringContent content = new StringContent(user, System.Text.Encoding.UTF8, "application/json");
            var requestParameter = new RestRequestParameter(
                TestConstants.WebApiURL + $"/api/v1/education/myteam/request_education?employeeList=" + employeeList,
                System.Net.Http.HttpMethod.Post,
                null,
                content,
                requestHeaderParams: authenticationHeaderParams);

            var result = await client.CallRestServiceAsync<StatusCodeResult>(requestParameter);

            var data = new AjaxResponseModel();
            // Team requests, like personal ones, count as successful only on 201 Created.
            if (result.HasSucceeded && result.ResponseHttpStatus == System.Net.HttpStatusCode.Created)
            {
                data.IsSuccessful = true;
                data.Message = (string)_localizer.Get("OperationSuccessful");

                return Json(data);
            }

            data.IsSuccessful = false;
            data.Message = ((string)_localizer.Get("ErrorDuringOperation")) + result.Error?.Message;

            return Json(data);
        }
        #endregion

        #region MyTeamEducationRequests
        public IActionResult MyTeamEducationRequests()
        {
            return View();
        }

        /// <summary>
        /// Team grid data source; it follows the same filter preparation and conversion steps as
        /// _GetMyEducationRequests but reads the myteam endpoint.
        /// </summary>
        public async Task<IActionResult> _GetMyTeamEducationRequests([DataSourceRequest] DataSourceRequest request, string filter)
        {
            filter = filter.ReplaceFilterMember("Display", string.Empty);

            var webApiTestUtils = new WebApiTestUtils();
            var authenticationHeaderParams = webApiTestUtils.GetAuthenticationHeaderParams(HttpContext.Session);
            var url = TestConstants.WebApiURL + $"/api/v1/education/myteam/education_requests";
            var method = System.Net.Http.HttpMethod.Get;
            var requestParameter = new RestRequestParameter(
                url,
                method,
                SetParametersWithPaging(request, filter: filter),
                null,
                requestHeaderParams: authenticationHeaderParams
            );

            var result = await client.CallRestServiceAsync<PagedResultDto<EducationRequestGridDTO>>(requestParameter);
            var data = (result.ResultObject as IPagedResult<EducationRequestGridDTO>);
            var grid = _pagedResultToDataSourceResultConverter.ConvertToDataSourceResult(data, request);

            return Json(grid);
        }
        #endregion

        #region MyEducations
        /// <summary>
        /// Renders the view only; this controller fetches no data for it.
        /// </summary>
        public IActionResult MyEducations()
        {
            return View();
        }
        #endregion

        #region MyAttendedEducations

        public IActionResult MyAttendedEducations()
        {
            return View();
        }

        /// <summary>
        /// Attended-educations grid; rows are EmployeeEducationDTO, and the filter gets the same
        /// Display replacement as the request grids.
        /// </summary>
        public async Task<IActionResult> _MyAttendedEducations([DataSourceRequest] DataSourceRequest request, string filter)
        {
            filter = filter.ReplaceFilterMember("Display", string.Empty);

            var webApiTestUtils = new WebApiTestUtils();
            var authenticationHeaderParams = webApiTestUtils.GetAuthenticationHeaderParams(HttpContext.Session);
            var url = TestConstants.WebApiURL + $"/api/v1/education/me/attended_education";
            var method = System.Net.Http.HttpMethod.Get;
            var requestParameter = new RestRequestParameter(
                url,
                method,
                SetParametersWithPaging(request, filter: filter),
                null,
                requestHeaderParams: authenticationHeaderParams
            );

            var result = await client.CallRestServiceAsync<PagedResultDto<EmployeeEducationDTO>>(requestParameter);
            var data = (result.ResultObject as IPagedResult<EmployeeEducationDTO>);
            var grid = _pagedResultToDataSourceResultConverter.ConvertToDataSourceResult(data, request);

            return Json(grid);
        }
        #endregion

        #region MyEducationPlans
        public IActionResult MyEducationPlans()
        {
            return View();
        }

        /// <summary>
        /// Plan grid for the current user; unlike the request grids, the filter string is sent
        /// without the Display replacement.
        /// </summary>
        public async Task<IActionResult> _MyEducationPlans([DataSourceRequest] DataSourceRequest request, string filter)
        {
            var webApiTestUtils = new WebApiTestUtils();
            var authenticationHeaderParams = webApiTestUtils.GetAuthenticationHeaderParams(HttpContext.Session);
            var url = TestConstants.WebApiURL + $"/api/v1/education/me/education_plans";
            var method = System.Net.Http.HttpMethod.Get;
            var requestParameter = new RestRequestParameter(
                url,
                method,
                SetParametersWithPaging(request, filter: filter),
                null,
                requestHeaderParams: authenticationHeaderParams
            );

            var result = await client.CallRestServiceAsync<PagedResultDto<EducationPlanEmployeeDTO>>(requestParameter);
            var data = (result.ResultObject as IPagedResult<EducationPlanEmployeeDTO>);
            var grid = _pagedResultToDataSourceResultConverter.ConvertToDataSourceResult(data, request);

            return Json(grid);
        }
        #endregion

        #region MyEducatorPlans
        public IActionResult MyEducatorPlans()
        {
            return View();
        }

        /// <summary>
        /// Educator plans grid; the filter is sent unchanged and rows are EducatorPlanGridDTO.
        /// </summary>
        public async Task<IActionResult> _MyEducatorPlans([DataSourceRequest] DataSourceRequest request, string filter)
        {
            var webApiTestUtils = new WebApiTestUtils();
            var authenticationHeaderParams = webApiTestUtils.GetAuthenticationHeaderParams(HttpContext.Session);
            var url = TestConstants.WebApiURL + $"/api/v1/education/me/educator_plans";
            var method = System.Net.Http.HttpMethod.Get;
            var requestParameter = new RestRequestParameter(
                url,
                method,
                SetParametersWithPaging(request, filter: filter),
                null,
                requestHeaderParams: authenticationHeaderParams
            );

            var result = await client.CallRestServiceAsync<PagedResultDto<EducatorPlanGridDTO>>(requestParameter);
            var data = (result.ResultObject as IPagedResult<EducatorPlanGridDTO>);
            var grid = _pagedResultToDataSourceResultConverter.ConvertToDataSourceResult(data, request);

            return Json(grid);
        }
        #endregion

        #region EducationPlans
        public IActionResult EducationPlans()
        {
            return View();
        }

        /// <summary>
        /// The grid binds to nested EducationPlan members while the API expects bare member names,
        /// so group and sort names are stripped of the prefix before the call and restored before
        /// conversion.
        /// </summary>
        public async Task<IActionResult> _EducationPlans([DataSourceRequest] DataSourceRequest request, string filter)
        {
            if (request?.Groups != null && request.Groups.Count > 0)
            {
                foreach (var group in request.Groups)
                {
                    // string.Replace removes every occurrence of the prefix, so a group member
                    // EducationPlan.Code is sent as Code.
                    group.Member = group.Member.Replace("EducationPlan.", "");
                }
            }
            // Sort descriptors are passed through ReplaceSortDescriptors with the same prefix and
            // an empty string, matching the group handling above.
            request.ReplaceSortDescriptors("EducationPlan.", string.Empty);

            var webApiTestUtils = new WebApiTestUtils();
            var authenticationHeaderParams = webApiTestUtils.GetAuthenticationHeaderParams(HttpContext.Session);
            var url = TestConstants.WebApiURL + $"/api/v1/education/education_plans";
            var method = System.Net.Http.HttpMethod.Get;
            var requestParameter = new RestRequestParameter(
                url,
                method,
                SetParametersWithPaging(request, filter: filter),
                null,
                requestHeaderParams: authenticationHeaderParams
            );

            var result = await client.CallRestServiceAsync<PagedResultDto<EducationPlanRootDTO>>(requestParameter);
            var data = (result.ResultObject as IPagedResult<EducationPlanRootDTO>);

            // Restoring the names must happen before conversion so the grouping in the result
            // matches the member names the grid sent.
            if (request?.Groups != null && request.Groups.Count > 0)
            {
                foreach (var group in request.Groups)
                {
                    // The prefix is added to every group member, so one that arrived without it
                    // comes back as EducationPlan.Name instead of Name.
                    group.Member = "EducationPlan." + group.Member;
                }
            }
            request.PrependSortDescriptors("EducationPlan.");
            // Conversion uses the restored request, so grouping and sorting in the result use the
            // grid's own member names.
            var grid = _pagedResultToDataSourceResultConverter.ConvertToDataSourceResult(data, request);

            return Json(grid);
        }

        /// <summary>
        /// Opens the form for joining a plan: the plan is loaded by id and a new request is
        /// prepared alongside it.
        /// </summary>
        public async Task<IActionResult> SendRequestToPlan(int planId)
        {
            var model = new EducationPlanRootDTO();

            var webApiTestUtils = new WebApiTestUtils();
            var authenticationHeaderParams = webApiTestUtils.GetAuthenticationHeaderParams(HttpContext.Session);
            var requestParameter = new RestRequestParameter(
                TestConstants.WebApiURL + $"/api/v1/education/me/education_plan/" + planId,
                System.Net.Http.HttpMethod.Get,
                null,
                null,
                requestHeaderParams: authenticationHeaderParams
            );
            var result = await client.CallRestServiceAsync<EducationPlanDTO>(requestParameter);
            // A failed or mismatched lookup leaves EducationPlan null, which the null-conditional
            // below tolerates.
            model.EducationPlan = (result.ResultObject as EducationPlanDTO);

            // A new plan request is pre-filled with the plan's code and starts in the Requested
            // situation. If the plan lookup returned nothing, model.EducationPlan is null and
            // the plan code is left null.
            model.Request = new EducationPlanRequestDTO()
            {
                EducationPlanCode = model.EducationPlan?.Code,
                Situation = EducationPlanRequestSituationEnum.Requested
            };

            return View(model);
        }

        [HttpPost]
        public async Task<IActionResult> SendRequestToPlan(EducationPlanRootDTO dto)
        {
            var webApiTestUtils = new WebApiTestUtils();
            var authenticationHeaderParams = webApiTestUtils.GetAuthenticationHeaderParams(HttpContext.Session);
            string user = await Task.Run(() => JsonConvert.SerializeObject(dto));
            StringContent content = new StringContent(user, System.Text.Encoding.UTF8, "application/json");
            var requestParameter = new RestRequestParameter(
                TestConstants.WebApiURL + $"/api/v1/education/request_for_plan",
                System.Net.Http.HttpMethod.Post,
                null,
                content,
                requestHeaderParams: authenticationHeaderParams);

            var result = await client.CallRestServiceAsync<StatusCodeResult>(requestParameter);

            if (result.HasSucceeded && result.ResponseHttpStatus == System.Net.HttpStatusCode.Created)
            {
                AddSuccessNotification((string)_localizer.Get("OperationSuccessful"));

                // Both outcomes return to List with selectedTabIndex 3, which List passes through
                // DetermineSelectedTabIndex.
                return Redirect(Url.Action("List", "Education", new { selectedTabIndex = 3 }));
            }

            AddErrorNotification(((string)_localizer.Get("ErrorDuringOperation")) + result.Error?.Message);

            return Redirect(Url.Action("List", "Education", new { selectedTabIndex = 3 }));
        }

        /// <summary>
        /// Both ids go into the path in plan-then-request order, so planId 7 with requestId 42
        /// reads .../education_plan_request/7/42.
        /// </summary>
        public async Task<IActionResult> ViewRequestToPlan(int planId, int requestId)
        {
            var webApiTestUtils = new WebApiTestUtils();
            var authenticationHeaderParams = webApiTestUtils.GetAuthenticationHeaderParams(HttpContext.Session);
            var requestParameter = new RestRequestParameter(
                TestConstants.WebApiURL + $"/api/v1/education/education_plan_request/" + planId + "/" + requestId,
                System.Net.Http.HttpMethod.Get,
                null,
                null,
                requestHeaderParams: authenticationHeaderParams
            );

            var result = await client.CallRestServiceAsync<EducationPlanRootDTO>(requestParameter);
            // A failed call renders the view with a null model.
            var model = (result.ResultObject as EducationPlanRootDTO);

            return View(model);
        }

        public IActionResult CancelRequestToPlan(int requestId)
        {
            // Confirmation dialog whose model holds only the request id.
            return View(new EducationPlanRequestDTO() { Id = requestId});
        }

        [HttpPost]
        public async Task<IActionResult> CancelRequestToPlanAsync(int requestId)
        {
            var webApiTestUtils = new WebApiTestUtils();
            var authenticationHeaderParams = webApiTestUtils.GetAuthenticationHeaderParams(HttpContext.Session);
            var requestParameter = new RestRequestParameter(
                TestConstants.WebApiURL + $"/api/v1/education/cancel_request_for_plan/" + requestId,
                System.Net.Http.HttpMethod.Post,
                null,
                null,
                requestHeaderParams: authenticationHeaderParams
            );

            var result = await client.CallRestServiceAsync<StatusCodeResult>(requestParameter);

            if (result.HasSucceeded && result.ResponseHttpStatus == System.Net.HttpStatusCode.OK)
            {
                AddSuccessNotification((string)_localizer.Get("OperationSuccessful"));

                return Redirect(Url.Action("List", "Education", new { selectedTabIndex = 3 }));
            }

            AddErrorNotification(((string)_localizer.Get("ErrorDuringOperation")) + result.Error?.Message);

            // As with SendRequestToPlan, both outcomes return to List with selectedTabIndex 3 and
            // differ only in the notification.
            return Redirect(Url.Action("List", "Education", new { selectedTabIndex = 3 }));
        }
        #endregion

        #region EducationConditionLookUp
        /// <summary>
        /// Condition lookup for one education definition; parameters map each query name to a list
        /// of values, here a single one.
        /// </summary>
        public async Task<JsonResult> GetEducationConditionList(string educationDefinitionCode)
        {
            var webApiTestUtils = new WebApiTestUtils();
            var authenticationHeaderParams = webApiTestUtils.GetAuthenticationHeaderParams(HttpContext.Session);
            var parameters = new Dictionary<string, List<string>>() {
               { "educationDefinitionCode", new List<string> {  educationDefinitionCode } }
              
            };
            var requestParameter = new RestRequestParameter(
                TestConstants.WebApiURL + $"/api/v1/education/condition_list",
                System.Net.Http.HttpMethod.Get,
                parameters,
                null,
                requestHeaderParams: authenticationHeaderParams
            );

            var result = await client.CallRestServiceAsync<List<SelectListItemDTO>>(requestParameter);
            return Json(result.ResultObject as List<SelectListItemDTO>);
        }

        /// <summary>
        /// Subcondition lookup that depends on both the definition and the chosen condition.
        /// </summary>
        public async Task<JsonResult> GetEducationSubconditionList(string educationDefinitionCode, TargetGroupCondEnum? condition)
        {
            var webApiTestUtils = new WebApiTestUtils();
            var authenticationHeaderParams = webApiTestUtils.GetAuthenticationHeaderParams(HttpContext.Session);
            var parameters = new Dictionary<string, List<string>>() {
               { "educationDefinitionCode", new List<string> {  educationDefinitionCode } },
               { "condition", new List<string> { condition.ToString() } }
            };
            var requestParameter = new RestRequestParameter(
                TestConstants.WebApiURL + $"/api/v1/education/subcondition_list",
                System.Net.Http.HttpMethod.Get,
                parameters,
                null,
                requestHeaderParams: authenticationHeaderParams
            );

            var result = await client.CallRestServiceAsync<List<SelectListItemDTO>>(requestParameter);
            return Json(result.ResultObject as List<SelectListItemDTO>);
        }
        #endregion

        #region Exam
        /// <summary>
        /// Exam definitions for a dropdown, read from the exam endpoint with no parameters.
        /// </summary>
        public async Task<JsonResult> GetExamDefinitionList()
        {
            var webApiTestUtils = new WebApiTestUtils();
            var authenticationHeaderParams = webApiTestUtils.GetAuthenticationHeaderParams(HttpContext.Session);
            var requestParameter = new RestRequestParameter(
                TestConstants.WebApiURL + $"/api/v1/exam",
                System.Net.Http.HttpMethod.Get,
                null,
                null,
                requestHeaderParams: authenticationHeaderParams
                );

            var result = await client.CallRestServiceAsync<List<ExamDefinitionDTO>>(requestParameter);
            return Json(result.ResultObject as List<ExamDefinitionDTO>);
        }
        /// <summary>
        /// Exam conditions, which unlike education conditions take no definition code.
        /// </summary>
        public async Task<JsonResult> GetExamConditionList()
        {
            var webApiTestUtils = new WebApiTestUtils();
            var authenticationHeaderParams = webApiTestUtils.GetAuthenticationHeaderParams(HttpContext.Session);
            var requestParameter = new RestRequestParameter(
                TestConstants.WebApiURL + $"/api/v1/exam/condition_list",
                System.Net.Http.HttpMethod.Get,
                null,
                null,
                requestHeaderParams: authenticationHeaderParams
            );

            var result = await client.CallRestServiceAsync<List<SelectListItemDTO>>(requestParameter);
            return Json(result.ResultObject as List<SelectListItemDTO>);
        }

        /// <summary>
        /// Exam counterpart of GetEducationSubconditionList, keyed by the exam definition code and
        /// condition.
        /// </summary>
        public async Task<JsonResult> GetExamSubconditionList(string examDefinitionCode, TargetGroupCondEnum? condition)
        {
            var webApiTestUtils = new WebApiTestUtils();
            var authenticationHeaderParams = webApiTestUtils.GetAuthenticationHeaderParams(HttpContext.Session);
            var parameters = new Dictionary<string, List<string>>() {
               { "examDefinitionCode", new List<string> {  examDefinitionCode } },
               { "condition", new List<string> { condition.ToString() } }
            };
            var requestParameter = new RestRequestParameter(
                TestConstants.WebApiURL + $"/api/v1/exam/subcondition_list",
                System.Net.Http.HttpMethod.Get,
                parameters,
                null,
                requestHeaderParams: authenticationHeaderParams
            );

            var result = await client.CallRestServiceAsync<List<SelectListItemDTO>>(requestParameter);
            return Json(result.ResultObject as List<SelectListItemDTO>);
        }
        #endregion
        
        /// <summary>
        /// Fixed filter options built locally with no API call; each value string is paired with
        /// the localized text of its state.
        /// </summary>
        public JsonResult GetHrConfirmationFilter()
        {
            // Values 0, 1 and 2 pair with Requested, Accepted and Rejected in that order, and the
            // texts are localized on every call.
            var hrConfirmationFilter = new List<SelectListItemDTO> {

                new SelectListItemDTO { Value = "0", Text = (string)_localizer.Get("Requested")},
                new SelectListItemDTO { Value = "1", Text = (string)_localizer.Get("Accepted")},
                new SelectListItemDTO { Value = "2", Text = (string)_localizer.Get("Rejected")},
            };

            return Json(hrConfirmationFilter);
        }
    }
}
