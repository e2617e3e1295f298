/*
 * Debit pages are served here. The view actions render pages, and the underscore-prefixed actions
 * return JSON for Kendo grids. Each data action takes authentication headers from the session and
 * sends a GET to the web API with paging and filter parameters. It awaits the shared REST client,
 * casts the result and converts it for the grid. FormItem fetches one item by id and renders it.
 * The REST client and converter are built once per controller instance and shared by every action.
 */
#region Usings

using Kendo.Mvc.UI;
using ObreVio.Services.Client;
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;
using ObreVio.B2E.UI.Controllers.Converters;
using ObreVio.B2E.UI.CustomLocalizationServices;
using ObreVio.B2E.UI.Extensions;
using ObreVio.Objects.Attributes;
using ObreVio.Objects.Domain.Debit;
using ObreVio.Objects.UI;
using ObreVio.Objects.UI.ViewData;
using Microsoft.AspNetCore.Mvc;
using Microsoft.Extensions.Logging;

#endregion

namespace ObreVio.B2E.UI.Controllers.HRController
{
    [LMenuItemName("Debits")]
    public class DebitController : LHrController
    {
        public DebitController(IControllerLocalizerService localizer, ILogger<DebitController> logger) : base(logger)
        {
            client = new RestServiceClient();
            _localizer = localizer;
            _pagedResultToDataSourceResultConverter = new PagedResultToDataSourceResultConverter();
        }

        public override string PageTitle => (string) _localizer.Get("Debit");

        public override string IconClass => "teltevex-tool-box";

        public IActionResult List(int? selectedTabIndex = 0)
        {
            var data = new DebitMenuRootDTO();
            // A null index becomes 0 through GetValueOrDefault. The session view-data helper,
            // keyed on B2EDebitViewData, then decides which tab is selected.
            data.SelectedTabIndex = HttpContext.Session.GetViewDataHelper().DetermineSelectedTabIndex<B2EDebitViewData>(selectedTabIndex.GetValueOrDefault());
            return View(data);
        }

        public IActionResult Mine()
        {
            return View();
        }


        public async Task<IActionResult> _GetMine([DataSourceRequest] DataSourceRequest request, string filter)
        {
            WebApiTestUtils util = new WebApiTestUtils();
            var headerParams =
                util.GetAuthenticationHeaderParams(HttpContext.Session);
            // Passes the grid request and text filter, with null for the middle argument, so only
            // paging and filter values become query parameters.
            var restParams = SetParametersWithPaging(request,null,filter);

            RestRequestParameter requestParams = new RestRequestParameter(TestConstants.WebApiURL +"/api/v1/debit_materials/mine", HttpMethod.Get,restParams, null,
                "message", headerParams);



            RestServiceCallResponse data =
                    await client.CallRestServiceAsync<PagedResultDto<DebitFormAllDTO>>(requestParams);
          
            // This cast must match the type argument given to CallRestServiceAsync above; changing
            // the DTO type in one place means changing it in the other.
            IPagedResult<DebitFormAllDTO> debitRequests =
                (IPagedResult<DebitFormAllDTO>) data.ResultObject;

            // Turns the API's already-paged result into a DataSourceResult shaped for the grid
            // request, which Json then serializes.
            var e = _pagedResultToDataSourceResultConverter.ConvertToDataSourceResult(debitRequests, request);

            return Json(e);
        }

        public IActionResult MyTeam()
        {
            return View();
        }


        public async Task<IActionResult> _GetMyTeam([DataSourceRequest] DataSourceRequest request, string filter)
        {
            WebApiTestUtils util = new WebApiTestUtils();
            var headerParams =
                util.GetAuthenticationHeaderParams(HttpContext.Session);
            var restParams = SetParametersWithPaging(request,null,filter);


            RestRequestParameter requestParams = new RestRequestParameter(TestConstants.WebApiURL +"/api/v1/debit_materials/my_team", HttpMethod.Get,restParams, null,
                "message", headerParams);



            RestServiceCallResponse data =
                    await client.CallRestServiceAsync<PagedResultDto<DebitSubEmployeeFormAllDTO>>(requestParams);
          
            // Team data uses its own DTO type, DebitSubEmployeeFormAllDTO, so this cast differs
            // from the one in _GetMine.
            IPagedResult<DebitSubEmployeeFormAllDTO> debitRequests =
                (IPagedResult<DebitSubEmployeeFormAllDTO>) data.ResultObject;

            var e = _pagedResultToDataSourceResultConverter.ConvertToDataSourceResult(debitRequests, request);

            return Json(e);
        }

        public async Task<ActionResult> FormItem(int itemId)
        {
            WebApiTestUtils util = new WebApiTestUtils();
            var headerParams =
                util.GetAuthenticationHeaderParams(HttpContext.Session);

            // The item id is appended as a path segment with no query parameters. For example,
            // itemId 42 requests ".../api/v1/debit_form_items/42".
            RestRequestParameter requestParams = new RestRequestParameter(TestConstants.WebApiURL + "/api/v1/debit_form_items/"+itemId.ToString(), HttpMethod.Get,null,null,
                "message", headerParams);

            RestServiceCallResponse data =
                    await client.CallRestServiceAsync<DebitFormItemDTO>(requestParams);
            DebitFormItemDTO debitFormItem = (DebitFormItemDTO)data.ResultObject;

            return View(debitFormItem);
        }
    }
}
