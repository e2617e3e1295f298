/*
 * Serves the Photos page of the HR area. The List action fetches photo records from the web API's
 * dashboard photo endpoint and renders them in a view. The request carries authentication headers
 * taken from the current session. The REST client is created in the constructor and used by the
 * action, and a failed call still renders the view, with an empty list.
 */
using ObreVio.Lib.Constants;
using ObreVio.Services.Client;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using ObreVio.B2E.UI.Controllers.HRController;
using ObreVio.B2E.UI.CustomLocalizationServices;
using ObreVio.Objects.Attributes;
using ObreVio.Objects.Domain.Main;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Microsoft.Extensions.Logging;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace ObreVio.Controllers
{
    [LMenuItemName("Photos")]
    [Authorize]
    public class PhotoController : LHrController
    {
        public PhotoController(IControllerLocalizerService localizer, ILogger<PhotoController> logger) : base(logger)
        {
            client = new RestServiceClient();
            _localizer = localizer;
        }

        public override string PageTitle => _localizer.Get("Photos");
        public override string IconClass => "logo-picture-landscape";

        public async Task<IActionResult> List()
        {
            var model = new List<PhotoDTO>();
            var test = new WebApiTestUtils();
            var reqHeaderParamList = test.GetAuthenticationHeaderParams(HttpContext.Session);
            // The URL is fixed, and no paging or filter values are sent, so the view gets whatever
            // the endpoint returns in one call.
            var restRequestParameterBGetCharts = new RestRequestParameter(TestConstants.WebApiURL + "/api/v1/b2edashboard/photo", HttpMethod.Get, null, null, "message", reqHeaderParamList);
            var response = await client.CallRestServiceAsync<List<PhotoDTO>>(restRequestParameterBGetCharts);

            if (response.HasSucceeded)
            {
                // ToList copies the deserialized list into a new one before it becomes the model.
                model = ((List<PhotoDTO>)response.ResultObject).ToList();
            }

            return View(model);
        }
    }
}
