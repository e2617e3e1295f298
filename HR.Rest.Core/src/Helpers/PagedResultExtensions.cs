using HR.Rest.Core.Models.Common;
using ObreVio.Objects.UI;

namespace HR.Rest.Core.Helpers
{
    public static class PagedResultExtensions
    {
        /// <summary>The business page as the API's paged result, with the query's links.</summary>
        public static PagedResult<T> GetPagedResult<T>(this IPagedResult<T> restObject, FilterDtoQuery query) where T : class
        {
            return query.GetPagedResult(restObject);
        }
    }
}
