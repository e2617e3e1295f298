/*
 * Backs two JSON endpoints: one feeds a Kendo grid with leave records, the other builds the
 * results for a search lookup. Both send requests to the web API with authentication headers read
 * from the session, through the client created in the constructor. A missing result falls back to
 * an empty list.
 */
using Kendo.Mvc.Extensions;
using Kendo.Mvc.UI;
using ObreVio.Lib.Constants;
using ObreVio.Services.Client;
using ObreVio.B2E.UI.Extensions;
using ObreVio.Objects.UI;
using Microsoft.AspNetCore.Mvc;
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;

namespace ObreVio.Controllers
{
    public partial class SearchController : Controller
    {
        /// <summary>
        /// Fetches the full leave list from the API first, then applies the grid request's paging,
        /// sorting and filtering in memory.
        /// </summary>
        public async Task<IActionResult> _GetAbsenceList([DataSourceRequest]DataSourceRequest request)
        {
            var test = new WebApiTestUtils();
            var reqHeaderParamList = test.GetAuthenticationHeaderParams(HttpContext.Session);
            var restRequestParameterBGetCharts = new RestRequestParameter(TestConstants.WebApiURL + "/api/v1/leaves/", HttpMethod.Get, null, null, "message", reqHeaderParamList);
            var response = await client.CallRestServiceAsync<PagedResultDto<ObreVio.Objects.Domain.Absentee.LeaveDTO>>(restRequestParameterBGetCharts); 

            // A null result object casts to null, and the fallback on the next line turns that
            // into an empty list, so the grid gets zero rows.
            var absenceList = (IPagedResult<ObreVio.Objects.Domain.Absentee.LeaveDTO>)response.ResultObject;
            var result = await (absenceList?.Items ?? new List<ObreVio.Objects.Domain.Absentee.LeaveDTO>()).ToDataSourceResultAsync(request);

            return Json(result);
        }

        public async Task<JsonResult> SearchLookUp(string text)
        {
            var test = new WebApiTestUtils();
            var reqHeaderParamList = test.GetAuthenticationHeaderParams(HttpContext.Session);
            // The search text is escaped into the path, so "Ann Lee" becomes
            // .../employees/Ann%20Lee; null text is escaped as empty here and the URL is replaced
            // below.
            var restRequestParameterBGetCharts = new RestRequestParameter(TestConstants.WebApiURL + "/api/v1/employees/" + Uri.EscapeDataString(text ?? string.Empty), HttpMethod.Get, null, null, "message", reqHeaderParamList);

            if (text == null)
            {
                // With no text, the lookup lists every employee instead of searching.
                restRequestParameterBGetCharts.RequestURL = TestConstants.WebApiURL + "/api/v1/employees/get_all_employees";
            }

            var response = await client.CallRestServiceAsync<PagedResultDto<EmployeeCustomSearchDTO>>(restRequestParameterBGetCharts);

            var searchResultsList = new List<SearchResultDTO>();
            // If the call gave no result, the loop runs zero times and only page links are
            // returned.
            foreach (var employee in ((PagedResultDto<EmployeeCustomSearchDTO>)response.ResultObject)?.Items ?? new List<EmployeeCustomSearchDTO>())
            {                                                                                 
                var searchResult = new SearchResultDTO
                {
                    Id = employee.EmployeeId,
                    Title = employee.FullName,
                    Description = employee.Position != null ? employee.Position.Name : string.Empty,
                    SearchType = ObreVio.Objects.Enums.SearchTypeEnum.Employee,
                    ProfilePhoto = employee.ProfilePhoto != null ? Convert.ToBase64String(employee.ProfilePhoto) : LWebConstants.NoPhotoContent,
                    RedirectController = "",
                    RedirectAction = ""
                };
                searchResultsList.Add(searchResult);
            }

            var configurator = HttpContext.Session.GetPageLinkConfigurator();
            // Matching page links from the session's catalog are appended after the employees, so
            // employee results come first.
            var pageLinkResults = configurator._catalogRepository.PageLink.Search(text);
            searchResultsList.AddRange(pageLinkResults);

            return Json(searchResultsList);
        }

        public SearchController()
        {
            client = new RestServiceClient();
        }
    }
}
