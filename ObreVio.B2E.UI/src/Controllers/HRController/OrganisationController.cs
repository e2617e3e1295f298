/*
 * Serves the organisation pages of the HR area: the tabbed list page, the organisation chart and
 * its data, position detail, the lookups and select lists behind their filters, and the create,
 * edit, view and delete flow for recruitment requests. Nearly every action follows one path: build
 * authentication header parameters from the session, build a RestRequestParameter for a route
 * under TestConstants.WebApiURL, call CallRestServiceAsync on the shared client, and cast
 * ResultObject to the expected type before shaping it for a view or a JSON reply. Session state
 * carries the view data helper and the logged-on employee. TempData under the key
 * "ForeignLanguage" links the recruitment form pages, which remove it, to their POST actions,
 * which read it. Writes report their outcome through success or error notifications and then
 * return the user to the recruitment tab of List.
 */
using Kendo.Mvc.Extensions;
using ObreVio.Services.Client;
using Kendo.Mvc.UI;
using ObreVio.B2E.UI.CustomLocalizationServices;
using ObreVio.B2E.UI.Extensions;
using ObreVio.Objects.Attributes;
using ObreVio.Objects.Domain.Common;
using ObreVio.Objects.Domain.Employee;
using ObreVio.Objects.Domain.Organization;
using ObreVio.Objects.Domain.Recruitment;
using ObreVio.Objects.Enums.Notification;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.Rendering;
using Microsoft.Extensions.Caching.Memory;
using Microsoft.Extensions.Localization;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using ObreVio.B2E.UI.Controllers.Converters;
using ObreVio.B2E.UI.Helpers;
using ObreVio.Objects.Domain.General;
using ObreVio.Objects.Enums;
using ObreVio.Objects.UI;
using ObreVio.Resources;
using ObreVio.Objects.UI.ViewData;

using Microsoft.Extensions.Logging;
using ReflectionHelper = ObreVio.B2E.UI.Helpers.ReflectionHelper;

namespace ObreVio.B2E.UI.Controllers.HRController
{

    /// <summary>
    /// Both attributes apply to every action in the class; with Authorize, a request without an
    /// authenticated user is turned away before any action here runs.
    /// </summary>
    [LMenuItemName("Organisation")]
    [Authorize]

    public class OrganisationController : LHrController
    {
        /// <summary>
        /// Supplies every user-visible text the controller produces: the page title, select list
        /// captions and notification messages. Callers cast its results to string where a string is
        /// needed.
        /// </summary>
        private readonly IControllerLocalizerService _localizer;
        private readonly IMemoryCache _cache;
        /// <summary>
        /// Turns the API's paged result into the DataSourceResult shape Kendo grids read. Only
        /// _GetMyRecruitmentRequests uses it; _GetEmptyPositionList fills its DataSourceResult by
        /// hand.
        /// </summary>
        private readonly PagedResultToDataSourceResultConverter _pagedResultToDataSourceResultConverter;

        /// <summary>
        /// The logger goes to the base class. The cache and localizer come from dependency
        /// injection, but the REST client and the converter are created here, so each controller
        /// instance gets its own.
        /// </summary>
        public OrganisationController(IControllerLocalizerService localizer, IMemoryCache cache, ILogger<OrganisationController> logger) : base(logger)
        {
            // client is declared in a base class, not here. Every API call in this controller goes
            // through this instance.
            client = new RestServiceClient();
            _localizer = localizer;
            _cache = cache;
            _pagedResultToDataSourceResultConverter = new PagedResultToDataSourceResultConverter();
        }

        /// <summary>
        /// The menu and page header show this localized title; the cast is needed because Get does
        /// not return a plain string.
        /// </summary>
        public override string PageTitle => (string)_localizer.Get("Organisation");

        public override string IconClass => "logo-human-resources-hierarchy";

        /// <summary>
        /// A null selectedTabIndex is treated as 0, the same as when the parameter is left out. The
        /// recruitment actions redirect here with selectedTabIndex = 1.
        /// </summary>
        public async Task<IActionResult> List(int? selectedTabIndex = 0)
        {
            #region MenuItem Selecteds

            // The view data helper picks the tab to show from the requested index and the
            // organisation view data held in session; the view reads the result from ViewBag.
            ViewBag.SelectedTabIndex = HttpContext.Session.GetViewDataHelper().DetermineSelectedTabIndex<B2EOrganisationViewData>(selectedTabIndex ?? 0); 

            #endregion

            #region Set View Data

            // The helper is read, its recruitment tab changed, and then written back, so the
            // session keeps the new notification count for later requests.
            ViewDataHelper viewDataHelper = HttpContext.Session.GetViewDataHelper();
            TabModel tabModel = viewDataHelper.ViewData.Organisation.RecruitmentTab;
            // Tab number 1 is the one the recruitment actions pass as selectedTabIndex, so the
            // unread count lands on the recruitment tab model.
            int unreadNotificationCount = await GetUnreadNotificationCountByTab(ModuleEnum.LHR, 1);
            tabModel.NotificationCount = unreadNotificationCount;
            // Without this call, the count set on tabModel would not be saved in the session.
            HttpContext.Session.SetViewDataHelper(viewDataHelper);

            #endregion

            return View();
        }

        /// <summary>
        /// Empty strings rather than nulls are given to the filter, so the chart view starts with
        /// blank employee, main region and unit fields.
        /// </summary>
        public IActionResult Chart()
        {
            return View(new OrgChartFilterDTO()
            {
                EmployeeId = string.Empty,
                MainRegionCode = string.Empty,
                UnitCode = string.Empty
            });
        }

        /// <summary>
        /// Called by the chart page with a JSON filter in the request body. It returns the nodes in
        /// the shape the chart script binds to, plus the IsMultipleResult flag from the API.
        /// </summary>
        [HttpPost]
        public async Task<JsonResult> GetChartData([FromBody] OrgChartFilterDTO filter)
        {
            // Header parameters are built from the current session, so the API call is made as the
            // logged-on user.
            WebApiTestUtils webApiTestUtils = new WebApiTestUtils();
            Dictionary<string, List<string>> authenticationHeaderParams = webApiTestUtils.GetAuthenticationHeaderParams(HttpContext.Session);
            // The filter is serialized on a thread-pool task and sent as the JSON content of the
            // scenario request.
            string serializedFilter = await Task<string>.Run(() => JsonConvert.SerializeObject(filter));
            var content = new StringContent(serializedFilter, Encoding.UTF8, "application/json");
            // The route, the HTTP method and the content all go into RestRequestParameter; the
            // third argument, query parameters, is null here.
            RestRequestParameter restRequestParameterInstance = new RestRequestParameter(TestConstants.WebApiURL + "/api/v1/scenario",
                                                                                      HttpMethod.Get,
                                                                                      null,
                                                                                      content,
                                                                                      "message",
                                                                                      authenticationHeaderParams);

            RestServiceCallResponse restServiceCallResponse =
                    await client.CallRestServiceAsync<ScenarioRootDTO>(restRequestParameterInstance);

            // The response object is cast straight to ScenarioRootDTO; its ScenarioList drives the
            // loop below and its IsMultipleResult is passed on unchanged.
            ScenarioRootDTO orgChartListParent = ((ScenarioRootDTO)restServiceCallResponse.ResultObject);

            // Keys are the running counter i, so the first node from the API is stored under key
            // 1.
            Dictionary<int, string> orgChart = new Dictionary<int, string>();
            orgChart = new Dictionary<int, string>();

            // The counter starts at 1 because the pid rule inside the loop singles out the first
            // node by checking i == 1.
            int i = 1;

            // For the first node only, a positive PId is replaced by null, so the chart treats it
            // as the root even though it has a parent in the data. For example, a first node with
            // Id 10 and PId 4 gets pid null, while a later node with PId 10 keeps pid 10 and hangs
            // under it. Any other node keeps its PId as it is.
            foreach (var node in orgChartListParent.ScenarioList)
            {
                // Each node is turned into the shape the chart page reads (the chart's id, pid and
                // tags, and the fields its nodeBinding names: FullName, Title, EmployeeId, IncKeyNo,
                // Image). Each anonymous object is serialized separately and deserialized again
                // below, so the client gets plain JSON objects in list order.
                orgChart.Add(i, JsonConvert.SerializeObject(new
                {
                    id = node.Id,
                    pid = (i == 1 && node.PId > 0) ? null : node.PId,
                    tags = new string[] { !node.IsAssistant ? "normal" : "assistant" },
                    node.FullName,
                    node.Title,
                    node.Image,
                    node.EmployeeId,
                    node.IncKeyNo
                }));

                // The counter moves on after each node, keeping the keys unique and giving each
                // node the next key.
                i++;

            }

            // Each stored string is parsed back into a JSON object, so Nodes goes out as an array
            // of objects rather than an array of strings.
            return Json(new
            {
                Nodes = orgChart.Select(p => JsonConvert.DeserializeObject(p.Value)),
                orgChartListParent.IsMultipleResult
            }); ;
        }

        /// <summary>
        /// Builds the team-depth options for the logged-on employee. The fixed first option "0"
        /// means all of the team. Levels 1 up to one below the API's maximum follow, then "-1" for
        /// the functional team when the setting is on.
        /// </summary>
        public async Task<List<SelectListItem>> GetLevelList()
        {

            WebApiTestUtils webApiTestUtils = new WebApiTestUtils();
            Dictionary<string, List<string>> authenticationHeaderParams = webApiTestUtils.GetAuthenticationHeaderParams(HttpContext.Session);
            // The employee id comes from the logon HR detail in session and is added to the query
            // string of the max_level route.
            RestRequestParameter restRequestParameterInstance = new RestRequestParameter(TestConstants.WebApiURL + "/api/v1/scenario/max_level?employeeId=" + HttpContext.Session.GetLogonHRDetail().EmployeeId.ToString(),
                                                                                  HttpMethod.Get,
                                                                                  null,
                                                                                  null,
                                                                                  "message",
                                                                                  authenticationHeaderParams);

            RestServiceCallResponse restServiceCallResponse =
                    await client.CallRestServiceAsync<int>(restRequestParameterInstance);


            // The boxed result is unboxed to int; it sets how many level options the loop below
            // adds.
            int maxLevelCount = ((int)restServiceCallResponse.ResultObject);

            List<SelectListItem> selectListItemList = new List<SelectListItem>() {
                new SelectListItem(){
                    Value = "0",
                     Text = _localizer.Get("AllMyTeam")
                }
            };

            // The loop stops one short of the maximum. For example, maxLevelCount 4 adds values 1,
            // 2 and 3. A maximum of 0 or 1 adds no levels, leaving only "0" and perhaps "-1".
            for (int i = 1; i < maxLevelCount; i++)
            {
                // The text is the number followed by the localized suffix, for example "2" plus
                // the LevelConnectedToMyTeam text.
                selectListItemList.Add(new SelectListItem()
                {
                    Value = i.ToString(),
                    Text = i.ToString() + _localizer.Get("LevelConnectedToMyTeam")
                });
            }

            // The "-1" functional team option appears only when this application setting is on,
            // and it always comes last.
            if (SettingsHelper.Instance.ShowSecondManagerSubEmployeeAbsenteeRequest)
            {
                selectListItemList.Add(new SelectListItem()
                {
                    Value = "-1",
                    Text = _localizer.Get("MyFunctionalTeam")
                });
            }

            return selectListItemList;
        }

        /// <summary>
        /// Feeds a lookup with main regions. Up to 1000 rows are asked for through the limit query
        /// parameter, then filtered here by name. A null or empty text returns the whole list.
        /// </summary>
        public async Task<JsonResult> MainRegionLookUp(string text)
        {
            WebApiTestUtils webApiTestUtils = new WebApiTestUtils();
            Dictionary<string, List<string>> authenticationHeaderParams = webApiTestUtils.GetAuthenticationHeaderParams(HttpContext.Session);
            RestRequestParameter restRequestParameterInstance = new RestRequestParameter(TestConstants.WebApiURL + "/api/v1/main_regions/",
                                                                                      HttpMethod.Get,
                                                                                      new Dictionary<string, List<string>>() { { "limit", new List<string> { "1000" } } },
                                                                                      null,
                                                                                      "message",
                                                                                      authenticationHeaderParams);

            RestServiceCallResponse restServiceCallResponse =
                    await client.CallRestServiceAsync<PagedResultDto<OrgMainRegionDTO>>(restRequestParameterInstance);

            // Only the Items of the paged result are kept; its paging totals are not needed for a
            // lookup.
            List<OrgMainRegionDTO> mainRegionList = ((PagedResultDto<OrgMainRegionDTO>)restServiceCallResponse.ResultObject).Items.ToList();

            if (!string.IsNullOrEmpty(text))
            {
                // Both sides are uppercased with the invariant culture, so the match ignores case
                // in the same way whatever the server's culture. For example, text "rth" matches a
                // name "North Area", because "NORTH AREA" contains "RTH".
                CultureInfo currentCulture = CultureInfo.InvariantCulture;
                mainRegionList = mainRegionList.Where(p => p.Name.ToUpper(currentCulture).Contains(text.ToUpper(currentCulture))).ToList();
            }

            return Json(mainRegionList);
        }

        /// <summary>
        /// Works the same way as MainRegionLookUp, against the sub_regions route: up to 1000 rows,
        /// then a case-insensitive name filter when text is given.
        /// </summary>
        public async Task<JsonResult> SubRegionLookUp(string text)
        {
            WebApiTestUtils webApiTestUtils = new WebApiTestUtils();
            Dictionary<string, List<string>> authenticationHeaderParams = webApiTestUtils.GetAuthenticationHeaderParams(HttpContext.Session);
            RestRequestParameter restRequestParameterInstance = new RestRequestParameter(TestConstants.WebApiURL + "/api/v1/sub_regions/",
                                                                                      HttpMethod.Get,
                                                                                      new Dictionary<string, List<string>>() { { "limit", new List<string> { "1000" } } },
                                                                                      null,
                                                                                      "message",
                                                                                      authenticationHeaderParams);

            RestServiceCallResponse restServiceCallResponse =
                    await client.CallRestServiceAsync<PagedResultDto<OrgSubRegionDTO>>(restRequestParameterInstance);

            List<OrgSubRegionDTO> subRegionList = ((PagedResultDto<OrgSubRegionDTO>)restServiceCallResponse.ResultObject).Items.ToList();

            if (!string.IsNullOrEmpty(text))
            {
                // Uppercasing with the invariant culture keeps this name match independent of the
                // server's culture.
                CultureInfo currentCulture = CultureInfo.InvariantCulture;
                subRegionList = subRegionList.Where(p => p.Name.ToUpper(currentCulture).Contains(text.ToUpper(currentCulture))).ToList();
            }

            return Json(subRegionList);
        }

        /// <summary>
        /// Works the same way as MainRegionLookUp, against the section route: up to 1000 rows, then
        /// filtered by name when text is given.
        /// </summary>
        public async Task<JsonResult> SectionLookUp(string text)
        {
            WebApiTestUtils webApiTestUtils = new WebApiTestUtils();
            Dictionary<string, List<string>> authenticationHeaderParams = webApiTestUtils.GetAuthenticationHeaderParams(HttpContext.Session);
            RestRequestParameter restRequestParameterInstance = new RestRequestParameter(TestConstants.WebApiURL + "/api/v1/section/",
                                                                                      HttpMethod.Get,
                                                                                      new Dictionary<string, List<string>>() { { "limit", new List<string> { "1000" } } },
                                                                                      null,
                                                                                      "message",
                                                                                      authenticationHeaderParams);

            RestServiceCallResponse restServiceCallResponse =
                    await client.CallRestServiceAsync<PagedResultDto<OrgSectionDTO>>(restRequestParameterInstance);

            List<OrgSectionDTO> sectionList = ((PagedResultDto<OrgSectionDTO>)restServiceCallResponse.ResultObject).Items.ToList();

            if (!string.IsNullOrEmpty(text))
            {
                CultureInfo currentCulture = CultureInfo.InvariantCulture;
                sectionList = sectionList.Where(p => p.Name.ToUpper(currentCulture).Contains(text.ToUpper(currentCulture))).ToList();
            }

            return Json(sectionList);
        }

        /// <summary>
        /// Works the same way as MainRegionLookUp, against the departments route: up to 1000 rows,
        /// then filtered by name when text is given.
        /// </summary>
        public async Task<JsonResult> DepartmentLookUp(string text)
        {
            WebApiTestUtils webApiTestUtils = new WebApiTestUtils();
            Dictionary<string, List<string>> authenticationHeaderParams = webApiTestUtils.GetAuthenticationHeaderParams(HttpContext.Session);
            RestRequestParameter restRequestParameterInstance = new RestRequestParameter(TestConstants.WebApiURL + "/api/v1/departments/",
                                                                                      HttpMethod.Get,
                                                                                      new Dictionary<string, List<string>>() { { "limit", new List<string> { "1000" } } },
                                                                                      null,
                                                                                      "message",
                                                                                      authenticationHeaderParams);

            RestServiceCallResponse restServiceCallResponse =
                    await client.CallRestServiceAsync<PagedResultDto<OrgDepartmentDTO>>(restRequestParameterInstance);

            // Despite its name, this list holds departments; it is filtered and returned like the
            // other lookups.
            List<OrgDepartmentDTO> unitList = ((PagedResultDto<OrgDepartmentDTO>)restServiceCallResponse.ResultObject).Items.ToList();

            if (!string.IsNullOrEmpty(text))
            {
                CultureInfo currentCulture = CultureInfo.InvariantCulture;
                unitList = unitList.Where(p => p.Name.ToUpper(currentCulture).Contains(text.ToUpper(currentCulture))).ToList();
            }

            return Json(unitList);
        }

        /// <summary>
        /// Works the same way as MainRegionLookUp, against the units route: up to 1000 rows, then
        /// filtered by name when text is given.
        /// </summary>
        public async Task<JsonResult> UnitLookUp(string text)
        {
            WebApiTestUtils webApiTestUtils = new WebApiTestUtils();
            Dictionary<string, List<string>> authenticationHeaderParams = webApiTestUtils.GetAuthenticationHeaderParams(HttpContext.Session);
            RestRequestParameter restRequestParameterInstance = new RestRequestParameter(TestConstants.WebApiURL + "/api/v1/units/",
                                                                                      HttpMethod.Get,
                                                                                      new Dictionary<string, List<string>>() { { "limit", new List<string> { "1000" } } },
                                                                                      null,
                                                                                      "message",
                                                                                      authenticationHeaderParams);

            RestServiceCallResponse restServiceCallResponse =
                    await client.CallRestServiceAsync<PagedResultDto<OrgUnitDTO>>(restRequestParameterInstance);

            List<OrgUnitDTO> unitList = ((PagedResultDto<OrgUnitDTO>)restServiceCallResponse.ResultObject).Items.ToList();

            if (!string.IsNullOrEmpty(text))
            {
                CultureInfo currentCulture = CultureInfo.InvariantCulture;
                unitList = unitList.Where(p => p.Name.ToUpper(currentCulture).Contains(text.ToUpper(currentCulture))).ToList();
            }

            return Json(unitList);
        }

        /// <summary>
        /// Works the same way as MainRegionLookUp, against the positions route: up to 1000 rows,
        /// then filtered by name when text is given.
        /// </summary>
        public async Task<JsonResult> PositionLookUp(string text)
        {
            WebApiTestUtils webApiTestUtils = new WebApiTestUtils();
            Dictionary<string, List<string>> authenticationHeaderParams = webApiTestUtils.GetAuthenticationHeaderParams(HttpContext.Session);
            RestRequestParameter restRequestParameterInstance = new RestRequestParameter(TestConstants.WebApiURL + "/api/v1/positions/",
                                                                                      HttpMethod.Get,
                                                                                      new Dictionary<string, List<string>>() { { "limit", new List<string> { "1000" } } },
                                                                                      null,
                                                                                      "message",
                                                                                      authenticationHeaderParams);

            RestServiceCallResponse restServiceCallResponse =
                    await client.CallRestServiceAsync<PagedResultDto<OrgPositionDTO>>(restRequestParameterInstance);

            List<OrgPositionDTO> positionList = ((PagedResultDto<OrgPositionDTO>)restServiceCallResponse.ResultObject).Items.ToList();

            if (!string.IsNullOrEmpty(text))
            {
                CultureInfo currentCulture = CultureInfo.InvariantCulture;
                positionList = positionList.Where(p => p.Name.ToUpper(currentCulture).Contains(text.ToUpper(currentCulture))).ToList();
            }

            return Json(positionList);
        }

        /// <summary>
        /// Works the same way as MainRegionLookUp, against the code_groups route: up to 1000 rows,
        /// then filtered by name when text is given.
        /// </summary>
        public async Task<JsonResult> CodeGroupLookUp(string text)
        {
            WebApiTestUtils webApiTestUtils = new WebApiTestUtils();
            Dictionary<string, List<string>> authenticationHeaderParams = webApiTestUtils.GetAuthenticationHeaderParams(HttpContext.Session);
            RestRequestParameter restRequestParameterInstance = new RestRequestParameter(TestConstants.WebApiURL + "/api/v1/code_groups/",
                                                                                      HttpMethod.Get,
                                                                                      new Dictionary<string, List<string>>() { { "limit", new List<string> { "1000" } } },
                                                                                      null,
                                                                                      "message",
                                                                                      authenticationHeaderParams);

            RestServiceCallResponse restServiceCallResponse =
                    await client.CallRestServiceAsync<PagedResultDto<EmployeeCodeGroupDTO>>(restRequestParameterInstance);

            List<EmployeeCodeGroupDTO> codeGroupList = ((PagedResultDto<EmployeeCodeGroupDTO>)restServiceCallResponse.ResultObject).Items.ToList();

            if (!string.IsNullOrEmpty(text))
            {
                CultureInfo currentCulture = CultureInfo.InvariantCulture;
                codeGroupList = codeGroupList.Where(p => p.Name.ToUpper(currentCulture).Contains(text.ToUpper(currentCulture))).ToList();
            }

            return Json(codeGroupList);
        }

        /// <summary>
        /// Builds the chart depth options with no API call: values 1 to 5, then "-1" for showing
        /// all levels.
        /// </summary>
        public List<SelectListItem> GetChartLevelList()
        {

            List<SelectListItem> selectListItemList = new List<SelectListItem>();

            // The bound i < 6 gives exactly five levels. Each text is the localized "Level" text
            // followed by the number, for example the Level text then "3".
            for (int i = 1; i < 6; i++)
            {
                selectListItemList.Add(new SelectListItem()
                {
                    Value = i.ToString(),
                    Text = _localizer.Get("Level") + i.ToString(),
                });
            }

            // "-1" is the value for showing every level, and it is always the last option.
            selectListItemList.Add(new SelectListItem()
            {
                Value = "-1",
                Text = _localizer.Get("ShowAll")
            });

            return selectListItemList;
        }

		/// <summary>
		/// Shows the detail of the position whose incKeyNo is passed, the same IncKeyNo that
		/// GetChartData puts on each chart node.
		/// </summary>
		public async Task<IActionResult> PositionDetail(int incKeyNo)
		{
			// Starts with an empty DTO, so the view still gets a model when the call fails or
			// returns nothing.
			PositionDetailDTO model = new PositionDetailDTO();

			WebApiTestUtils webApiTestUtils = new WebApiTestUtils();
			Dictionary<string, List<string>> authenticationHeaderParams = webApiTestUtils.GetAuthenticationHeaderParams(HttpContext.Session);

			#region Get Main Form

			RestRequestParameter restRequestParameterInstance = new RestRequestParameter(TestConstants.WebApiURL + "/api/v1/scenario/position_detail/" + incKeyNo.ToString(),
				HttpMethod.Get,
				null,
                null,
				"message",
				authenticationHeaderParams);

			RestServiceCallResponse restServiceCallResponse =
						await client.CallRestServiceAsync<PositionDetailDTO>(restRequestParameterInstance);

			// The API result replaces the empty model only when the call succeeded and returned an
			// object.
			if (restServiceCallResponse.HasSucceeded && restServiceCallResponse.ResultObject != null)
				model = (PositionDetailDTO)restServiceCallResponse.ResultObject;
			#endregion

			return View(model);
		}

		public IActionResult ChartFilterWarning()
        {
            return View();
        }

        public IActionResult Recruitment()
        {
            return View();
        }

        /// <summary>
        /// Read action for the Kendo grid of the user's own recruitment requests. The grid's paging
        /// and filter become query parameters, and the paged reply is converted back into a
        /// DataSourceResult.
        /// </summary>
        public async Task<IActionResult> _GetMyRecruitmentRequests([DataSourceRequest] DataSourceRequest request, string filter)
        {
            // Before the filter is sent, the member name Display in the filter string is replaced
            // with an empty string by KendoHelper.ReplaceFilterMember.
            filter = KendoHelper.ReplaceFilterMember(filter, nameof(RecruitmentDTO.Display), string.Empty);

            WebApiTestUtils webApiTestUtils = new WebApiTestUtils();
            Dictionary<string, List<string>> authenticationHeaderParams = webApiTestUtils.GetAuthenticationHeaderParams(HttpContext.Session);
            // SetParametersWithPaging comes from a base class. It is given the grid request and
            // the rewritten filter, with no extra parameters.
            RestRequestParameter restRequestParameterInstance = new RestRequestParameter(TestConstants.WebApiURL + "/api/v1/recruitment/me/requests",
                                                                                       HttpMethod.Get,
                                                                                       SetParametersWithPaging(request, null, filter),
                                                                                       null,
                                                                                       "message",
                                                                                       authenticationHeaderParams);

            RestServiceCallResponse restServiceCallResponse =
                await client.CallRestServiceAsync<PagedResultDto<RecruitmentDTO>>(restRequestParameterInstance);

            IPagedResult<RecruitmentDTO> pagedResult = (IPagedResult<RecruitmentDTO>)restServiceCallResponse.ResultObject;
            // The converter combines the API page with the grid request to produce the shape the
            // grid reads.
            DataSourceResult result = _pagedResultToDataSourceResultConverter.ConvertToDataSourceResult(pagedResult, request);

            return Json(result);
        }

        /// <summary>
        /// Shows the delete confirmation view, with the request id as its model.
        /// </summary>
        public IActionResult DeleteRecruitmentRequest(int recruitmentRequestId)
        {
            return View(recruitmentRequestId);
        }

        /// <summary>
        /// Sends an HTTP DELETE for the request id in the route and reports the outcome on the List
        /// view.
        /// </summary>
        [HttpPost]
        public async Task<IActionResult> DeleteRecruitmentRequestAsync(int recruitmentRequestId)
        {
            WebApiTestUtils webApiTestUtils = new WebApiTestUtils();
            Dictionary<string, List<string>> authenticationHeaderParams = webApiTestUtils.GetAuthenticationHeaderParams(HttpContext.Session);
            RestRequestParameter restRequestParameterInstance = new RestRequestParameter(TestConstants.WebApiURL + "/api/v1/recruitment/delete_request/" + recruitmentRequestId.ToString(),
                                                                                        HttpMethod.Delete,
                                                                                        null,
                                                                                        null,
                                                                                        "message",
                                                                                        authenticationHeaderParams);

            RestServiceCallResponse restServiceCallResponse=
            await client.CallRestServiceAsync<StatusCodeResult>(restRequestParameterInstance);
       
            // The List view is rendered directly below, without running the List action, so this
            // ViewBag value is what selects the recruitment tab.
            ViewBag.SelectedTabIndex = 1;

            // Success needs both a successful call and status 200 OK; any other outcome takes the
            // error path below.
            if (restServiceCallResponse.HasSucceeded && restServiceCallResponse.ResponseHttpStatus == HttpStatusCode.OK)
            {
                AddSuccessNotification((string)_localizer.Get("OperationSuccessful"));

                return View("List");
            }

            // The API error message, if there is one, is appended to the localized error text.
            // When Error is null, only the localized text is shown.
            AddErrorNotification((string)_localizer.Get("ErrorDuringOperation") + restServiceCallResponse.Error?.Message);

            return View("List");
        }

        /// <summary>
        /// Builds a blank recruitment form. It first loads the currently valid template, then the
        /// work experience types, and adds one empty work experience row for each type.
        /// </summary>
        public async Task<IActionResult> RecruitmentRequest()
        {
            RecruitmentRootDTO model = new RecruitmentRootDTO();

            WebApiTestUtils webApiTestUtils = new WebApiTestUtils();
            Dictionary<string, List<string>> authenticationHeaderParams = webApiTestUtils.GetAuthenticationHeaderParams(HttpContext.Session);

            #region Get Main Form
            // Only a valid template is asked for; if the call fails, Display and TemplateId stay
            // at the defaults of a new RecruitmentRootDTO.
            RestRequestParameter restRequestParameterInstance = new RestRequestParameter(TestConstants.WebApiURL + "/api/v1/recruitment_templates/valid/",
                                                                                      HttpMethod.Get,
                                                                                      null,
                                                                                      null,
                                                                                      "message",
                                                                                      authenticationHeaderParams);

            RestServiceCallResponse restServiceCallResponse =
                    await client.CallRestServiceAsync<RecruitmentFormDisplayDTO>(restRequestParameterInstance);

            if (restServiceCallResponse.HasSucceeded && restServiceCallResponse.ResultObject != null)
            {
                model.Display = (RecruitmentFormDisplayDTO)restServiceCallResponse.ResultObject;
                // TemplateId is copied from the template, so the posted form carries which
                // template it was filled against.
                model.TemplateId = model.Display.Id;
            }
            #endregion

            #region Get WorkExperienceList
            // The request parameter object is reused for a second call; up to 1000 work experience
            // types are asked for.
            restRequestParameterInstance = new RestRequestParameter(TestConstants.WebApiURL + "/api/v1/recruitment/work_experience_types/",
                                        HttpMethod.Get,
                                        new Dictionary<string, List<string>>() { { "limit", new List<string> { "1000" } } },
                                        null,
                                        "message",
                                        authenticationHeaderParams);

            restServiceCallResponse =
                await client.CallRestServiceAsync<PagedResultDto<WorkExperienceTypeDTO>>(restRequestParameterInstance);

            model.WorkExperienceType = ((PagedResultDto<WorkExperienceTypeDTO>)restServiceCallResponse.ResultObject).Items.ToList();
            model.WorkExperienceList = new List<WorkExperienceDTO>();

            // Each row is created already tied to its type, so the form shows one row per type for
            // the user to fill in.
            foreach (WorkExperienceTypeDTO currentItem in model.WorkExperienceType)
            {
                model.WorkExperienceList.Add(new WorkExperienceDTO() { Type = currentItem });
            }

            #endregion

            // The POST actions take the language list from TempData under this key. Removing it
            // here keeps a list left from an earlier form from being attached to this new request.
            TempData.Remove("ForeignLanguage");

            return View(model);
        }

        /// <summary>
        /// Creates a recruitment request. A foreign language list in TempData replaces the model's
        /// own LanguageList before the model is sent as JSON.
        /// </summary>
        [HttpPost]
        public async Task<IActionResult> RecruitmentRequest(RecruitmentRootDTO model)
        {
            WebApiTestUtils webApiTestUtils = new WebApiTestUtils();
            Dictionary<string, List<string>> authenticationHeaderParams = webApiTestUtils.GetAuthenticationHeaderParams(HttpContext.Session);
            List<PerRequestLanguageInfoDTO> foreignLanguageList = TempData.Get<List<PerRequestLanguageInfoDTO>>("ForeignLanguage");

            // Without a list in TempData, the model's LanguageList as bound from the form is sent
            // unchanged.
            if (foreignLanguageList != null)
                model.LanguageList = foreignLanguageList;

            string serializedData = await Task<string>.Run(() => JsonConvert.SerializeObject(model));
            var content = new StringContent(serializedData, Encoding.UTF8, "application/json");
            RestRequestParameter restRequestParameterInstance = new RestRequestParameter(TestConstants.WebApiURL + "/api/v1/recruitment/add_request",
                                                                                      HttpMethod.Post,
                                                                                      null,
                                                                                      content,
                                                                                      "message",
                                                                                      authenticationHeaderParams);

            RestServiceCallResponse restServiceCallResponse =
                await client.CallRestServiceAsync<StatusCodeResult>(restRequestParameterInstance);

            // Creation counts as a success only with status 201 Created, unlike the update and
            // delete actions, which expect 200 OK.
            if (restServiceCallResponse.HasSucceeded && restServiceCallResponse.ResponseHttpStatus == HttpStatusCode.Created)
                AddSuccessNotification((string)_localizer.Get("OperationSuccessful"));
            else
                AddErrorNotification((string)_localizer.Get("ErrorDuringOperation") + restServiceCallResponse.Error?.Message);

            // Redirecting instead of rendering a view means the List action runs again and opens
            // on tab 1. The notification added above is shown there.
            return Redirect(Url.Action("List", "Organisation", new { selectedTabIndex = 1 }));

        }

        /// <summary>
        /// Loads an existing request for editing. It reuses the RecruitmentRequest view, filled
        /// with the stored request and the current valid template.
        /// </summary>
        public async Task<IActionResult> EditRecruitmentRequest(int recruitmentRequestId)
        {
            // The default model has an empty work experience list, so the view can still loop over
            // it if loading fails.
            RecruitmentRootDTO model = new RecruitmentRootDTO() { WorkExperienceList = new List<WorkExperienceDTO>() };

            WebApiTestUtils webApiTestUtils = new WebApiTestUtils();
            Dictionary<string, List<string>> authenticationHeaderParams = webApiTestUtils.GetAuthenticationHeaderParams(HttpContext.Session);

            #region Get Data
            RestRequestParameter restRequestParameterInstance = new RestRequestParameter(TestConstants.WebApiURL + "/api/v1/recruitment/request/" + recruitmentRequestId.ToString(),
                                                                                      HttpMethod.Get,
                                                                                      null,
                                                                                      null,
                                                                                      "message",
                                                                                      authenticationHeaderParams);

            RestServiceCallResponse restServiceCallResponse =
                    await client.CallRestServiceAsync<RecruitmentRootDTO>(restRequestParameterInstance);

            if (restServiceCallResponse.HasSucceeded && restServiceCallResponse.ResultObject != null)
            {
                // The API object replaces the whole model. That is why the template is loaded
                // afterwards: setting Display first would be lost here.
                model = (RecruitmentRootDTO)restServiceCallResponse.ResultObject;

                foreach (WorkExperienceDTO currentItem in model.WorkExperienceList)
                {
                    // A stored year of 0 becomes null, so the form shows an empty field instead of
                    // 0. Null years and any other value are left as they are.
                    if (currentItem.Year != null && currentItem.Year == 0)
                        currentItem.Year = null;
                }
            }
            #endregion

            #region Get Main Form
            // Display and TemplateId are set from the current valid template, not from anything
            // stored with the request.
            restRequestParameterInstance = new RestRequestParameter(TestConstants.WebApiURL + "/api/v1/recruitment_templates/valid/",
                                                                                        HttpMethod.Get,
                                                                                        null,
                                                                                        null,
                                                                                        "message",
                                                                                        authenticationHeaderParams);

            restServiceCallResponse =
                await this.client.CallRestServiceAsync<RecruitmentFormDisplayDTO>(restRequestParameterInstance);

            if (restServiceCallResponse.HasSucceeded && restServiceCallResponse.ResultObject != null)
            {
                model.Display = (RecruitmentFormDisplayDTO)restServiceCallResponse.ResultObject;
                model.TemplateId = model.Display.Id;
            }
            #endregion

            // Clears any language list left from an earlier form, so the POST reads only a list
            // set while this form is open.
            TempData.Remove("ForeignLanguage");

            return View("RecruitmentRequest", model);
        }

        /// <summary>
        /// Sends the edited model to update_request, with the TempData language list taking the
        /// place of the bound one when present.
        /// </summary>
        [HttpPost]
        public async Task<IActionResult> EditRecruitmentRequest(RecruitmentRootDTO model)
        {
            WebApiTestUtils webApiTestUtils = new WebApiTestUtils();
            Dictionary<string, List<string>> authenticationHeaderParams = webApiTestUtils.GetAuthenticationHeaderParams(HttpContext.Session);

            List<PerRequestLanguageInfoDTO> foreignLanguageList = TempData.Get<List<PerRequestLanguageInfoDTO>>("ForeignLanguage");

            if (foreignLanguageList != null)
            {
                model.LanguageList = foreignLanguageList;
                // Reading TempData marks the entry for removal; Keep keeps the language list for
                // the next request as well.
                TempData.Keep("ForeignLanguage");
            }

            string serializedData = await Task<string>.Run(() => JsonConvert.SerializeObject(model));
            var content = new StringContent(serializedData, Encoding.UTF8, "application/json");
            RestRequestParameter restRequestParameterInstance = new RestRequestParameter(TestConstants.WebApiURL + "/api/v1/recruitment/update_request",
                                                                                      HttpMethod.Post,
                                                                                      null,
                                                                                      content,
                                                                                      "message",
                                                                                      authenticationHeaderParams);

            RestServiceCallResponse restServiceCallResponse =
                await client.CallRestServiceAsync<StatusCodeResult>(restRequestParameterInstance);

            // An update counts as a success only with status 200 OK; otherwise the API error
            // message is appended to the error text.
            if (restServiceCallResponse.HasSucceeded && restServiceCallResponse.ResponseHttpStatus == HttpStatusCode.OK)
                AddSuccessNotification((string)_localizer.Get("OperationSuccessful"));
            else
                AddErrorNotification((string)_localizer.Get("ErrorDuringOperation") + restServiceCallResponse.Error?.Message);

            // Like the create action, this redirects back to List on the recruitment tab, so the
            // notification appears there.
            return Redirect(Url.Action("List", "Organisation", new { selectedTabIndex = 1 }));

        }

        /// <summary>
        /// Read-only view of a request. It loads the data and the template in the same order as
        /// EditRecruitmentRequest, for the same reason, but renders its own view.
        /// </summary>
        public async Task<IActionResult> RecruitmentRequestDetail(int recruitmentRequestId)
        {
            RecruitmentRootDTO model = new RecruitmentRootDTO() { WorkExperienceList = new List<WorkExperienceDTO>() };

            WebApiTestUtils webApiTestUtils = new WebApiTestUtils();
            Dictionary<string, List<string>> authenticationHeaderParams = webApiTestUtils.GetAuthenticationHeaderParams(HttpContext.Session);


            #region Get Data
            RestRequestParameter restRequestParameterInstance = new RestRequestParameter(TestConstants.WebApiURL + "/api/v1/recruitment/request/" + recruitmentRequestId.ToString(),
                                                                                      HttpMethod.Get,
                                                                                      null,
                                                                                      null,
                                                                                      "message",
                                                                                      authenticationHeaderParams);

            RestServiceCallResponse restServiceCallResponse =
                    await client.CallRestServiceAsync<RecruitmentRootDTO>(restRequestParameterInstance);

            if (restServiceCallResponse.HasSucceeded && restServiceCallResponse.ResultObject != null)
            {
                model = (RecruitmentRootDTO)restServiceCallResponse.ResultObject;

                // As in the edit action, a year of 0 becomes null so the view shows an empty field
                // instead of 0.
                foreach (WorkExperienceDTO currentItem in model.WorkExperienceList)
                {
                    if (currentItem.Year != null && currentItem.Year == 0)
                        currentItem.Year = null;
                }
            }
            #endregion

            #region Get Main Form
            restRequestParameterInstance = new RestRequestParameter(TestConstants.WebApiURL + "/api/v1/recruitment_templates/valid/",
                                                                                        HttpMethod.Get,
                                                                                        null,
                                                                                        null,
                                                                                        "message",
                                                                                        authenticationHeaderParams);

            restServiceCallResponse =
                await this.client.CallRestServiceAsync<RecruitmentFormDisplayDTO>(restRequestParameterInstance);

            if (restServiceCallResponse.HasSucceeded && restServiceCallResponse.ResultObject != null)
            {
                model.Display = (RecruitmentFormDisplayDTO)restServiceCallResponse.ResultObject;
                model.TemplateId = model.Display.Id;
            }
            #endregion

            // The language list in TempData is cleared here as well, as on the two form pages.
            TempData.Remove("ForeignLanguage");

            return View(model);
        }

        /// <summary>
        /// Works the same way as MainRegionLookUp, against the recruitment_reasons route: up to
        /// 1000 rows, filtered by name when text is given.
        /// </summary>
        public async Task<JsonResult> RecruitmentReasonLookUp(string text)
        {
            WebApiTestUtils webApiTestUtils = new WebApiTestUtils();
            Dictionary<string, List<string>> authenticationHeaderParams = webApiTestUtils.GetAuthenticationHeaderParams(HttpContext.Session);
            RestRequestParameter restRequestParameterInstance = new RestRequestParameter(TestConstants.WebApiURL + "/api/v1/recruitment_reasons/",
                                                                                      HttpMethod.Get,
                                                                                      new Dictionary<string, List<string>>() { { "limit", new List<string> { "1000" } } },
                                                                                      null,
                                                                                      "message",
                                                                                      authenticationHeaderParams);

            RestServiceCallResponse restServiceCallResponse =
                    await client.CallRestServiceAsync<PagedResultDto<RecruitmentReasonDTO>>(restRequestParameterInstance);

            List<RecruitmentReasonDTO> recruitmentReasonList = ((PagedResultDto<RecruitmentReasonDTO>)restServiceCallResponse.ResultObject).Items.ToList();

            if (!string.IsNullOrEmpty(text))
            {
                CultureInfo currentCulture = CultureInfo.InvariantCulture;
                recruitmentReasonList = recruitmentReasonList.Where(p => p.Name.ToUpper(currentCulture).Contains(text.ToUpper(currentCulture))).ToList();
            }

            return Json(recruitmentReasonList);
        }

        /// <summary>
        /// Passes the position code and the count to the view through ViewBag; the view's grid is
        /// expected to call _GetEmptyPositionList with that code.
        /// </summary>
        public IActionResult MatchEmptyPosition(string positionCode, int personalCount)
        {
            ViewBag.PositionCode = positionCode;
            ViewBag.PersonalCount = personalCount;
            return View();
        }

        /// <summary>
        /// Grid read action for empty positions. The positionCode is sent as an extra query
        /// parameter next to the paging values, and no filter string is passed.
        /// </summary>
        public async Task<IActionResult> _GetEmptyPositionList([DataSourceRequest] DataSourceRequest request, string positionCode)
        {
            WebApiTestUtils webApiTestUtils = new WebApiTestUtils();
            Dictionary<string, List<string>> authenticationHeaderParams = webApiTestUtils.GetAuthenticationHeaderParams(HttpContext.Session);
            RestRequestParameter restRequestParameterInstance = new RestRequestParameter(TestConstants.WebApiURL + "/api/v1/scenario/empty_positions",
                                                                                       HttpMethod.Get,
                                                                                       SetParametersWithPaging(request, new Dictionary<string, List<string>>() { { "positionCode", new List<string>{positionCode} } }, null),
                                                                                       null,
                                                                                       "message",
                                                                                       authenticationHeaderParams);

            RestServiceCallResponse restServiceCallResponse =
                await client.CallRestServiceAsync<PagedResultDto<ScenarioItemDTO>>(restRequestParameterInstance);

            IPagedResult<ScenarioItemDTO> pagedResult = (IPagedResult<ScenarioItemDTO>)restServiceCallResponse.ResultObject;

            // The result is built by hand from the page's items and total count rather than
            // through the converter used for recruitment requests.
            DataSourceResult result = new DataSourceResult()
            {
                Data = pagedResult.Items,
                Total = pagedResult.TotalCount
            };

            return Json(result);
        }

        /// <summary>
        /// Returns the three fixed status options of the recruitment request filter. Each value
        /// comes from ReflectionHelper.GetNDbValue for a ConfirmationEnum member name, turned into
        /// a string; each text is localized.
        /// </summary>
        public JsonResult GetRecruitmentRequestStatusFilter()
        {
            List<SelectListItemDTO> selectList = new List<SelectListItemDTO>()
            {
                new SelectListItemDTO()
                {
                    Value = ReflectionHelper.GetNDbValue(typeof(ConfirmationEnum), ConfirmationEnum.RequestClosed.ToString()).ToString(),
                    Text = (string)_localizer.Get("RequestCompleted"),
                },
                new SelectListItemDTO()
                {
                    Value = ReflectionHelper.GetNDbValue(typeof(ConfirmationEnum), ConfirmationEnum.Approved.ToString()).ToString(),
                    Text = (string)_localizer.Get("Approved")
                },
                new SelectListItemDTO()
                {
                    Value = ReflectionHelper.GetNDbValue(typeof(ConfirmationEnum), ConfirmationEnum.Rejected.ToString()).ToString(),
                    Text = (string)_localizer.Get("Rejected")
                }
            };

            return Json(selectList);

        }

        /// <summary>
        /// Gets the members of the user's team that match the filter. The filter is bound from the
        /// request rather than from a JSON body, serialized, and sent as the content of the call.
        /// </summary>
        public async Task<JsonResult> MyTeamMemberLookUp(MyTeamFilterDTO filter)
        {
            WebApiTestUtils webApiTestUtils = new WebApiTestUtils();
            Dictionary<string, List<string>> authenticationHeaderParams = webApiTestUtils.GetAuthenticationHeaderParams(HttpContext.Session);

            string serializedFilter = await Task<string>.Run(() => JsonConvert.SerializeObject(filter));
            var content = new StringContent(serializedFilter, Encoding.UTF8, "application/json");
            // A limit of 9999 and a fields list ask the API for all matches, with only the id and
            // name parts of each employee filled in.
            RestRequestParameter restRequestParameterInstance = new RestRequestParameter(TestConstants.WebApiURL + "/api/v1/scenario/myteam_member_employee",
                                                                                      HttpMethod.Get,
                                                                                      new Dictionary<string, List<string>>() { { "limit", new List<string> { "9999" } }, { "fields", new List<string> { "EmployeeId", "Name", "SecondName", "Surname", "FirstSurname" } } }, 
                                                                                      content,
                                                                                      "message",
                                                                                      authenticationHeaderParams);

            RestServiceCallResponse restServiceCallResponse =
                    await client.CallRestServiceAsync<PagedResultDto<EmployeeCustomSearchDTO>>(restRequestParameterInstance);

            List<EmployeeCustomSearchDTO> employeeCustomSearchList = new List<EmployeeCustomSearchDTO>();

            // The page's items are copied one by one into a new list, so the JSON reply is a plain
            // array without the paging wrapper.
            foreach (EmployeeCustomSearchDTO currentItem in ((PagedResultDto<EmployeeCustomSearchDTO>)restServiceCallResponse.ResultObject).Items)
            {
                employeeCustomSearchList.Add(currentItem);
            }

            return Json(employeeCustomSearchList);
        }

    }
}
