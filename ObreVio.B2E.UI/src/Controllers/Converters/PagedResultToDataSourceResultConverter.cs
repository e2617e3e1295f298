/*
 * Wraps one server-side page of items in a Kendo DataSourceResult, with the total count from the
 * paged result, and lets Kendo do the grouping when the grid asks for it.
 */
using Kendo.Mvc.UI;
using Kendo.Mvc.Extensions;
using ObreVio.Objects.UI;

namespace ObreVio.B2E.UI.Controllers.Converters
{
    public class PagedResultToDataSourceResultConverter
    {
        public DataSourceResult ConvertToDataSourceResult<T>(IPagedResult<T> pagedResult, DataSourceRequest request)
        {
            var dataSourceResult = new DataSourceResult()
            {
                Total = pagedResult.TotalCount
            };

            if (request.Groups.Count == 0)
            {
                dataSourceResult.Data = pagedResult.Items;
            }
            else
            {
                // The items are already the requested page, so Page is reset to 1; otherwise Kendo
                // would page into them a second time. The caller's request object is changed.
                request.Page = 1;

                dataSourceResult.Data = pagedResult.Items.ToDataSourceResult(request).Data; //Another behavior of kendo ToDataSourceResult method
            }

            return dataSourceResult;
        }
    }
}
