/*
 * Backs the activities page: the three data actions each read the session's authentication
 * headers, build a RestRequestParameter against TestConstants.WebApiURL, which Startup sets from
 * the RestHRUrl setting, and await the shared RestServiceClient. The list action returns the
 * notifications as Kendo grid JSON; the two mark actions return an AjaxResponseModel carrying the
 * call's success flag and error message.
 */
#region

using ObreVio.Services.Client;
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using Kendo.Mvc.Extensions;
using Kendo.Mvc.UI;
using ObreVio.B2E.UI.CustomLocalizationServices;
using ObreVio.B2E.UI.Helpers;
using ObreVio.B2E.UI.Models;
using ObreVio.Objects.Domain.B2E.Notification;
using ObreVio.Objects.Enums.Notification;
using ObreVio.Resources;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Microsoft.Extensions.Logging;
using Newtonsoft.Json;

#endregion

namespace ObreVio.B2E.UI.Controllers.HRController
{
    [Authorize]
    public class NotificationController : LHrController
    {

        public NotificationController(IControllerLocalizerService localizer, ILogger<NotificationController> logger) : base(logger)
        {
            // PageTitle and the data actions read client and _localizer, so both are set here
            // before any of them runs.
            client = new RestServiceClient();
            _localizer = localizer;
        }

        /// <summary>
        /// The title is the localizer's text for the Activities key.
        /// </summary>
        public override string PageTitle => (string)_localizer.Get(LangController.Activities);

        public IActionResult Activities()
        {
            return View();
        }

        /// <summary>
        /// The signed-in employee's notifications of the last monthCount months, as the API lists them.
        /// </summary>
        public async Task<IActionResult> _GetNotificationActivities([DataSourceRequest] DataSourceRequest request, int monthCount)
        {
            WebApiTestUtils utils = new WebApiTestUtils();
            Dictionary<string, List<string>> headerParams = utils.GetAuthenticationHeaderParams(HttpContext.Session);
            // startDate is local time moved monthCount months back, in sortable form; e.g.
            // monthCount 3 sends the current time three months earlier as yyyy-MM-ddTHH:mm:ss, and
            // 0 sends now.
            var parameters = new Dictionary<string, List<string>> { { "startDate", new List<string> { DateTime.Now.AddMonths(-monthCount).ToString("s") } } };
            RestRequestParameter reqPram = new RestRequestParameter(TestConstants.WebApiURL + "/api/v1/b2enotification/get_from_start_date", HttpMethod.Get, parameters, null, "message", headerParams);

            RestServiceCallResponse restServiceResult = await client.CallRestServiceAsync<List<B2ENotificationDTO>>(reqPram);
            var list = (List<B2ENotificationDTO>)restServiceResult.ResultObject;
            // The grid request's paging, sorting and filtering are applied in memory to the whole
            // list the API returned.
            return Json(await list.ToDataSourceResultAsync(request));
        }

        [HttpPost]
        public async Task<IActionResult> MarkAsRead(int id)
        {
            WebApiTestUtils utils = new WebApiTestUtils();
            Dictionary<string, List<string>> headerParams = utils.GetAuthenticationHeaderParams(HttpContext.Session);
            // The id travels in the URL path; there are no query parameters and no body.
            RestRequestParameter reqPram = new RestRequestParameter(TestConstants.WebApiURL + "/api/v1/b2enotification/mark_as_read/" + id, HttpMethod.Post, null, null, "message", headerParams);

            RestServiceCallResponse restServiceResult = await client.CallRestServiceAsync<string>(reqPram);
            // Message is null when the response carries no error object.
            return Json(new AjaxResponseModel { IsSuccessful = restServiceResult.HasSucceeded, Message = restServiceResult.Error?.Message });
        }

        /// <summary>
        /// Marks read the notifications of a page's tab: the types the tab's unread count is read with.
        /// </summary>
        [HttpPost]
        public async Task<IActionResult> MarkAsReadByTab(ModuleEnum module, int tabId)
        {
            WebApiTestUtils utils = new WebApiTestUtils();
            Dictionary<string, List<string>> headerParams = utils.GetAuthenticationHeaderParams(HttpContext.Session);
            // The body is the JSON array of notification types that NotificationHelper maps the
            // module and tab to.
            var content = new StringContent(JsonConvert.SerializeObject(NotificationHelper.DetermineNotificationTypesByTab(module, tabId)), Encoding.UTF8, "application/json");
            RestRequestParameter reqPram = new RestRequestParameter(TestConstants.WebApiURL + "/api/v1/b2enotification/mark_as_read_by_tab", HttpMethod.Post, null, content, "message", headerParams);

            RestServiceCallResponse restServiceResult = await client.CallRestServiceAsync<string>(reqPram);
            // Same response shape as MarkAsRead, so scripts can handle both alike.
            return Json(new AjaxResponseModel { IsSuccessful = restServiceResult.HasSucceeded, Message = restServiceResult.Error?.Message });
        }
    }
}
