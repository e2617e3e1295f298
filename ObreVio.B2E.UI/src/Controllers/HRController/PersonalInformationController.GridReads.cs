
/*
 * Serves three Kendo grid read actions by fetching data from the web API and returning it as a
 * JSON DataSourceResult. Each action builds authentication headers from the current session, forms
 * a GET RestRequestParameter with those headers, awaits client.CallRestServiceAsync typed to the
 * expected DTO shape, and casts ResultObject back to that type. They differ in where paging
 * happens: the driver's licence read returns the whole list unpaged, the competence read hands the
 * grid request to the API and reuses its total, and the position competence read fetches one
 * position's list and pages it locally.
 */
using Kendo.Mvc.Extensions;
using ObreVio.Services.Client;
using ObreVio.Objects.Attributes;

using Microsoft.AspNetCore.Mvc;

using System.Threading.Tasks;
using System.Collections.Generic;
using System.Net.Http;
using ObreVio.Objects.UI;
using ObreVio.Objects.Domain.Organization;
using ObreVio.Objects.Domain.Employee;
using ObreVio.Objects.Domain.B2E;

namespace ObreVio.B2E.UI.Controllers.HRController
{
    [Microsoft.AspNetCore.Authorization.Authorize]
    public partial class PersonalInformationController : LHrController
    {
        /// <summary>
        /// Takes no DataSourceRequest, so Total is the full list count; with 12 roots returned, the
        /// grid gets all 12 items and Total 12.
        /// </summary>
        public async Task<IActionResult> DriversLicenceInformation_Read()
        {
            WebApiTestUtils testUtils = new WebApiTestUtils();  
            Dictionary<string, List<string>> _headers = testUtils.GetAuthenticationHeaderParams(this.HttpContext.Session);
            var url = @TestConstants.WebApiURL + @"/api/v1/b2edriverslicense/roots";
            // No query parameters are passed, so the API receives only the URL and the session
            // headers.
            RestRequestParameter _get = new RestRequestParameter(url, HttpMethod.Get, null, null, "message", _headers);
            RestServiceCallResponse _response = await client.CallRestServiceAsync<List<B2EDriversLicenseRootDTO>>(_get);
            var _list = (List<B2EDriversLicenseRootDTO>)_response.ResultObject;
            var result = new Kendo.Mvc.UI.DataSourceResult()
            {
                Data = _list,
                Total = _list.Count
            };
            return Json(result);
        }

        public async Task<IActionResult> CompetenceInformation_Read([Kendo.Mvc.UI.DataSourceRequest] Kendo.Mvc.UI.DataSourceRequest request, string filter)
        {
            WebApiTestUtils testUtils = new WebApiTestUtils();
            Dictionary<string, List<string>> _headers = testUtils.GetAuthenticationHeaderParams(this.HttpContext.Session);
            var url = @TestConstants.WebApiURL + @"/api/v1/employees/employee_competence";
            // The grid's paging and sort state plus the filter string are sent to the API as
            // parameters, so the page is cut on the server side.
            RestRequestParameter _get = new RestRequestParameter(url, HttpMethod.Get, this.SetParametersWithPaging(request, null, filter), null, "message", _headers);
            RestServiceCallResponse _response = await client.CallRestServiceAsync<PagedResultDto<EmployeeCompetenceDTO>>(_get);
            var result = (IPagedResult<EmployeeCompetenceDTO>)_response.ResultObject;

            // Returns the page of items as given by the API, with the API's total count.
            var data = new Kendo.Mvc.UI.DataSourceResult()
            {
                Data = result.Items,
                Total = result.TotalCount
            };
            return Json(data);
        }

        public async Task<IActionResult> PositionCompetenceInformation_Read([Kendo.Mvc.UI.DataSourceRequest] Kendo.Mvc.UI.DataSourceRequest request, string positionCode)
        {
            WebApiTestUtils testUtils = new WebApiTestUtils();
            Dictionary<string, List<string>> _headers = testUtils.GetAuthenticationHeaderParams(this.HttpContext.Session);

            // positionCode reaches the API through the query string rather than through the
            // parameter argument, which is null below.
            var heamURL = @TestConstants.WebApiURL + $@"/api/v1/positionInformation/positionInformationList?code={positionCode}";
            RestRequestParameter heamParameter = new RestRequestParameter(heamURL, HttpMethod.Get, null, null, "message", _headers);

            RestServiceCallResponse heamResponse = await client.CallRestServiceAsync<PagedResultDto<PositionCompetenceDTO>>(heamParameter);
            var listedHeamResult = (IPagedResult<PositionCompetenceDTO>)heamResponse.ResultObject;

            // ToDataSourceResultAsync applies the grid request's paging, sorting and filtering to
            // the fetched items in memory, ignoring the API's TotalCount; with 30 items, page size
            // 10 and page 2, Data holds items 11 to 20 and Total is 30.
            var data = await listedHeamResult.Items.ToDataSourceResultAsync(request);

            return Json(data);
        }
    }
}
