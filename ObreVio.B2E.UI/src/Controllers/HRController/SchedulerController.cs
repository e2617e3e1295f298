/*
 * Serves a scheduler page and its data endpoints: List renders the page, _GetMine returns the
 * current user's events as a Kendo data-source result, and EventTooltipContent renders one event's
 * details. Events are fetched from a REST endpoint using authentication headers taken from the
 * session, indexed by Id in a dictionary, and cached per session. _GetMine evicts that cache entry
 * before reading, so each grid load refetches and refills the cache that later tooltip requests
 * read from.
 */
using Kendo.Mvc;
using Kendo.Mvc.Extensions;
using Kendo.Mvc.UI;
using ObreVio.Lib.Constants;
using ObreVio.Services.Client;
using ObreVio.B2E.UI.CustomLocalizationServices;
using ObreVio.B2E.UI.Models.Scheduler;
using ObreVio.Objects.Attributes;
using ObreVio.Objects.Domain.Scheduler;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Microsoft.Extensions.Caching.Memory;
using Microsoft.Extensions.Logging;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;

namespace ObreVio.B2E.UI.Controllers.HRController
{
    [Authorize]
    [LMenuItemName("Scheduler")]
    public class SchedulerController : LHrController
    {
        public SchedulerController(IControllerLocalizerService localizer,
                                   IMemoryCache memoryCache,
                                   ILogger<SchedulerController> logger) : base(logger)
        {
            client = new RestServiceClient();
            _localizer = localizer;
            _cache = memoryCache;
        }

        public override string PageTitle => _localizer.Get("Scheduler");
        public override string IconClass => "teltevex-calendar";

        public override bool IsAddLeaveButtonEnable => false;

        public IActionResult List()
        {
            SchedulerMenuRootDTO dto = new SchedulerMenuRootDTO();

            return View(dto);
        }

        public async Task<IActionResult> _GetMine([DataSourceRequest]DataSourceRequest request)
        {
            // Removing the entry forces GetEvents to call the service again, so a reload shows the
            // server's current events and tooltips then read from the refreshed data.
            _cache.Remove(GetEventCacheKey());

            var events = await GetEvents();
            var result = await events.Values.ToDataSourceResultAsync(request);

            return Json(result);
        }

        private async Task<IDictionary<Guid, BaseSchedulerEventModel>> GetEvents()
        {
            // A miss happens on the first call, after the eviction in _GetMine, or after 20 idle
            // minutes; a hit returns the cached dictionary without a service call.
            if (!_cache.TryGetValue(GetEventCacheKey(), out Dictionary<Guid, BaseSchedulerEventModel> events))
            {
                events = await GetEventsFromRest();
                CacheEvents(events);
            }

            return events;
        }

        private async Task<Dictionary<Guid, BaseSchedulerEventModel>> GetEventsFromRest()
        {
            List<BaseSchedulerEventModel> eventList = new List<BaseSchedulerEventModel>();

            WebApiTestUtils webApiTestUtils = new WebApiTestUtils();
            Dictionary<string, List<string>> headersList = webApiTestUtils.GetAuthenticationHeaderParams(HttpContext.Session);
            RestRequestParameter restRequestParams = new RestRequestParameter(TestConstants.WebApiURL + @"/api/v1/scheduler/mine", HttpMethod.Get, null, null, "message", headersList);
            RestServiceCallResponse result = await client.CallRestServiceAsync<List<BaseSchedulerEventModel>>(restRequestParams);

            // If the call fails, the empty list remains, so an empty dictionary is returned and
            // cached just like a real result.
            if (result.HasSucceeded)
            {
                eventList = (List<BaseSchedulerEventModel>)result.ResultObject;
            }

            // ToDictionary throws an ArgumentException if two events share the same Id.
            return eventList.ToDictionary(i => i.Id, i => i);
        }

        private void CacheEvents(Dictionary<Guid, BaseSchedulerEventModel> events)
        {
            var cacheEntryOptions = new MemoryCacheEntryOptions()
                .SetSlidingExpiration(TimeSpan.FromMinutes(20));

            _cache.Set(GetEventCacheKey(), events, cacheEntryOptions);
        }

        public async Task<ActionResult> EventTooltipContent(Guid id)
        {
            var model = new BaseSchedulerEventModel();
            var events = await GetEvents();
            // An id not found in the cached events renders a default, empty model instead of
            // failing.
            if (events.ContainsKey(id))
            {
                model = events[id];
            }

            return View(model);
        }

        private string GetEventCacheKey()
        {
            // The session id in the key keeps each session's events separate in the shared memory
            // cache.
            return GetCacheKeyWithSessionId(LCacheKeys.Scheduler.MySchedulerEvents);
        }
    }
}
