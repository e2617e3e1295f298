/*
 * Wraps a single item for JSON output with a self Meta placed before it, and omits either member
 * when it is null.
 */
using Newtonsoft.Json;

namespace HR.Rest.Core.Models.Common
{
    public class Result<T>
    {
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore, Order = 0)]
        public Meta Meta { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore, Order = 1)]
        public T Item { get; set; }

        public void InitializeMeta(string href)
        {
            // Only the href is set; content type and version stay null.
            Meta = new Meta(href, null, null);
        }
    }
}
