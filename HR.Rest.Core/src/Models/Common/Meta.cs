using Newtonsoft.Json;

namespace HR.Rest.Core.Models.Common
{

    /// <summary>
    /// Statik meta bilgiler
    /// </summary>
    public class Meta
    {
        /// <summary>
        /// URL
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string Href { get; set; }

        /// <summary>
        /// Data formatı(JSON/XML)
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string MediaType { get; set; }

        /// <summary>
        /// Api versiyonu
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string ApiVersion { get; set; }

        /// <summary>
        /// Constructor
        /// </summary>
        public Meta(string href, string mediaType = null, string apiVersion = null)
        {
            Href = href;
            MediaType = mediaType;
            ApiVersion = apiVersion;
        }

        /// <summary>
        /// Parameterless constructor for deserialization; all fields stay null.
        /// </summary>
        public Meta() { }
    }
}
