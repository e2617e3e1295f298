/*
 * Carries the outcome of an authentication call for JSON output: a success flag, error details
 * and, when present, the AuthInfo.
 */
using HR.Rest.Core.Security.OAuth;
using Newtonsoft.Json;

namespace HR.Rest.Core.Models.Common
{
    public class AuthResult
    {
        public bool IsSuccessful { get; set; }

        /// <summary>
        /// Because this is an int, it can never be null and is serialized even when unset, as 0.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int ErrorCode { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int CustomCode { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string ErrorDesc { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public AuthInfo AuthInfo { get; set; }

        public AuthResult()
        {
            // A new result reads as successful until a caller sets this to false.
            IsSuccessful = true;
        }
    }
}
