/*
 * Defines the JSON envelope for list results. Null members are omitted, and the Order values fix
 * the output as: meta, paging numbers, links, then items. InitializeResultData fills Limit, Offset
 * and the first/next/previous links from either a QueryParameter or a FilterDtoQuery, then sets
 * the self Meta through InitializeMeta. Count and TotalCount are not set here and are left for
 * callers.
 */
using System.Collections.Generic;
using HR.Rest.Core.Helpers;
using Newtonsoft.Json;

namespace HR.Rest.Core.Models.Common
{
    /// <summary>
    /// It is used to return query list result outputs. 
    /// </summary>
    /// <typeparam name="T"></typeparam>
    public class PagedResult<T>
    {
        /// <summary>
        /// It has basic links of resources including self, first,next,previous links
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore, Order = 0)]
        public Meta Meta { get; set; }
        /// <summary>
        /// On the FilterDtoQuery path this holds the page number, not a record offset.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore, Order = 1)]
        public int? Offset { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore, Order = 2)]
        public int? Count { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore, Order = 3)]
        public long? TotalCount { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore, Order = 4)]
        public int? Limit { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore, Order = 5)]
        public Meta First { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore, Order = 6)]
        public Meta Next { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore, Order = 7)]
        public Meta Previous { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore, Order = 8)]
        public List<T> Items { get; set; }

        /// <summary>
        /// Items starts as an empty list, so an empty page serializes as [] instead of being
        /// omitted.
        /// </summary>
        public PagedResult()
        {
            Items = new List<T>();
        }

        public void InitializeResultData(QueryParameter queryParams)
        {
            Limit = queryParams.Limit;
            Offset = queryParams.Offset;
            // The link entries carry only an href and pass null for content type and version.
            First = new Meta(QueryStringHelper.GetFirstQueryHref(queryParams), null, null);
            Next = new Meta(QueryStringHelper.GetNextQueryHref(queryParams), null, null);
            Previous = new Meta(QueryStringHelper.GetPreviousQueryHref(queryParams), null, null);
            // The self link is rebuilt from the current parameters, including authority and path.
            InitializeMeta(queryParams.GetQueryStringFromParameters(), queryParams.VersionPath);
        }
        
        public void InitializeResultData(FilterDtoQuery queryParams)
        {
            // Page size maps to Limit and page number maps to Offset.
            Limit = queryParams.Filter.PageSize;
            Offset = queryParams.Filter.PageNo;
            First = new Meta(FilterDtoQueryBuilder.GetFirstQueryHref(queryParams), null, null);
            Next = new Meta(FilterDtoQueryBuilder.GetNextQueryHref(queryParams), null, null);
            Previous = new Meta(FilterDtoQueryBuilder.GetPreviousQueryHref(queryParams), null, null);
            InitializeMeta(queryParams.GetQueryStringFromParameters(), queryParams.VersionPath);
        }

        public void InitializeMeta(string href, string apiVersion)
        {
            // Only the self Meta carries the JSON content type and the API version.
            Meta = new Meta(href, QueryStringHelper.JsonContent, apiVersion);
        }
    }
}
