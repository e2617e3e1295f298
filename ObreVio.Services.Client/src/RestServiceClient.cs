// The REST client of the HR REST API (part 001) that the B2E web UI calls: real HTTP calls with the
// session's bearer token; JSON answers are read into the type the caller names.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace ObreVio.Services.Client
{
    public static class TestConstants
    {
        /// <summary>Base address of the HR REST API; the web UI sets it from AppSettings:RestHRUrl at start.</summary>
        public static string WebApiURL { get; set; }
    }

    public class RestRequestParameter
    {
        /// <summary>
        /// One request: address, method, query string values, body, the key of the error text in a
        /// failed answer, and the headers. Callers name the arguments in several ways; each name
        /// fills the same slot.
        /// </summary>
        public RestRequestParameter(string url = null, HttpMethod method = null,
            Dictionary<string, List<string>> requestParameter = null, HttpContent content = null,
            string loggerType = null, Dictionary<string, List<string>> httpRequestHeaders = null,
            string apiUrl = null, string requestUrl = null, HttpMethod requestHttpMethod = null,
            Dictionary<string, List<string>> parameters = null, Dictionary<string, List<string>> queryStringParams = null,
            HttpContent bodyParameters = null, HttpContent requestContent = null,
            string resultType = null, string responseMediaType = null,
            Dictionary<string, List<string>> headerParameters = null, Dictionary<string, List<string>> headerParams = null,
            Dictionary<string, List<string>> headers = null, Dictionary<string, List<string>> requestHeaderParams = null,
            Dictionary<string, List<string>> authenticationHeaderParameters = null)
        {
            RequestURL = url ?? apiUrl ?? requestUrl;
            Method = method ?? requestHttpMethod ?? HttpMethod.Get;
            QueryParameters = requestParameter ?? parameters ?? queryStringParams;
            Content = content ?? bodyParameters ?? requestContent;
            ErrorKey = loggerType ?? resultType ?? responseMediaType ?? "message";
            Headers = httpRequestHeaders ?? headerParameters ?? headerParams ?? headers ?? requestHeaderParams ?? authenticationHeaderParameters;
        }

        public string RequestURL { get; set; }
        public HttpMethod Method { get; set; }
        public Dictionary<string, List<string>> QueryParameters { get; set; }
        public HttpContent Content { get; set; }
        public string ErrorKey { get; set; }
        public Dictionary<string, List<string>> Headers { get; set; }

        /// <summary>
        /// The address with the query string values appended (each value of a key repeats the key); a
        /// key that names a {placeholder} of the address fills it instead (a URL segment).
        /// </summary>
        public string GetUri()
        {
            if (QueryParameters == null || QueryParameters.Count == 0) return RequestURL;
            var url = RequestURL;
            foreach (var p in QueryParameters.Where(p => RequestURL.Contains("{" + p.Key + "}")))
                url = url.Replace("{" + p.Key + "}", Uri.EscapeDataString(p.Value?.FirstOrDefault() ?? ""));
            var query = string.Join("&", QueryParameters.Where(p => !RequestURL.Contains("{" + p.Key + "}")).SelectMany(p => (p.Value ?? new List<string>())
                .Select(v => Uri.EscapeDataString(p.Key) + "=" + Uri.EscapeDataString(v ?? ""))));
            return url + (url.Contains("?") ? "&" : "?") + query;
        }
    }

    public class RestServiceCallResponse
    {
        public bool HasSucceeded { get; set; }
        public object ResultObject { get; set; }
        public object _Object { get { return ResultObject; } }
        public HttpStatusCode ResponseHttpStatus { get; set; }
        public LogoRestClientException Error { get; set; }
    }

    public class RestServiceClient
    {
        static readonly HttpClient Http = new HttpClient { Timeout = TimeSpan.FromSeconds(100) };

        public async Task<RestServiceCallResponse> CallRestServiceAsync<T>(RestRequestParameter parameter)
        {
            var response = new RestServiceCallResponse();
            var request = new HttpRequestMessage(parameter.Method, parameter.GetUri()) { Content = parameter.Content };
            if (parameter.Headers != null)
            {
                foreach (var header in parameter.Headers)
                {
                    if (header.Value != null && header.Value.Count > 0)
                        request.Headers.TryAddWithoutValidation(header.Key, header.Value);
                }
            }
            HttpResponseMessage httpResponse;
            try
            {
                httpResponse = await Http.SendAsync(request);
            }
            catch (HttpRequestException ex)
            {
                response.Error = new LogoRestClientException(ex.Message, ex);
                return response;
            }
            catch (TaskCanceledException ex)
            {
                response.Error = new LogoRestClientException(ex.Message, ex);
                return response;
            }
            response.ResponseHttpStatus = httpResponse.StatusCode;
            var body = httpResponse.Content == null ? null : await httpResponse.Content.ReadAsStringAsync();
            if (!httpResponse.IsSuccessStatusCode)
            {
                response.Error = new LogoRestClientException(ReadError(body, parameter.ErrorKey) ?? httpResponse.ReasonPhrase)
                {
                    StatusCode = httpResponse.StatusCode,
                    Content = body
                };
                return response;
            }
            try
            {
                response.ResultObject = Deserialize<T>(body);
                response.HasSucceeded = true;
            }
            catch (JsonException ex)
            {
                response.Error = new LogoRestClientException(ex.Message, ex) { StatusCode = httpResponse.StatusCode, Content = body };
            }
            return response;
        }

        public Dictionary<string, List<string>> GetAuthenticationHeaderParams(Microsoft.AspNetCore.Http.ISession session)
        {
            return new WebApiTestUtils().GetAuthenticationHeaderParams(session);
        }

        internal static object Deserialize<T>(string body)
        {
            if (string.IsNullOrEmpty(body)) return default(T);
            if (typeof(T) == typeof(string))
            {
                // A JSON string answer keeps its quotes in the body; anything else is handed on as text.
                return body.StartsWith("\"") ? JsonConvert.DeserializeObject<string>(body) : body;
            }
            return JsonConvert.DeserializeObject<T>(body);
        }

        /// <summary>
        /// The error text of a failed answer: the API's ApiResponse gives its Error's message and then its
        /// fields' messages (ValidationErrors), one a line, and a list of errors each one's; else the value
        /// under errorKey (any case) or the token's error_description, else the whole body.
        /// </summary>
        internal static string ReadError(string body, string errorKey)
        {
            if (string.IsNullOrWhiteSpace(body)) return null;
            try
            {
                var token = JToken.Parse(body);
                if (token is JArray list) return string.Join("\n", list.Select(e => ReadError(e.ToString(), errorKey)));
                if (token is JObject obj)
                {
                    var error = obj.GetValue("Error", StringComparison.OrdinalIgnoreCase) as JObject ?? obj;
                    var value = error.GetValue(errorKey ?? "message", StringComparison.OrdinalIgnoreCase)
                                ?? obj.GetValue("error_description", StringComparison.OrdinalIgnoreCase);
                    var fields = (error.GetValue("ValidationErrors", StringComparison.OrdinalIgnoreCase) as JArray ?? new JArray()).Select(f => f["Message"]);
                    return value == null ? null : string.Join("\n", new[] { value }.Concat(fields));
                }
                return token.ToString();
            }
            catch (JsonException)
            {
                return body;
            }
        }
    }

    /// <summary>A failed call to the HR REST API: the connection failed or the API answered with an error.</summary>
    public class LogoRestClientException : Exception
    {
        public LogoRestClientException(string message) : base(message) { }
        public LogoRestClientException(string message, Exception inner) : base(message, inner) { }
        public HttpStatusCode StatusCode { get; set; }
        public string Content { get; set; }
        public string UserFriendlyMessage => Message;
    }
}

namespace ObreVio.Services.Client
{
    public static class JsonHelper
    {
        public static string ToJsonString(object value) => JsonConvert.SerializeObject(value);
    }
}

namespace ObreVio.Services.Client
{
    public partial class WebApiTestUtils
    {
        public Task<RestServiceCallResponse> CallRestServiceAsync<T>(RestRequestParameter parameter)
        {
            return new RestServiceClient().CallRestServiceAsync<T>(parameter);
        }
    }
}

namespace ObreVio.Services.Client.Api
{
    /// <summary>
    /// API addresses of the generic look-ups, one constant a look-up object (the field name is the
    /// object's name): the ones the personal information page's look-up editors name.
    /// </summary>
    public static class V1
    {
        public const string City = "api/v1/cities";
        public const string Country = "api/v1/countries";
        public const string EducationLevel = "api/v1/education_levels";
        public const string HighSchoolSection = "api/v1/high_school_sections";
        public const string HighSchoolType = "api/v1/high_school_types";
        public const string University = "api/v1/universities";
        public const string UniversityEducationType = "api/v1/university_education_types";
        public const string UniversityFaculty = "api/v1/university_faculties";
        public const string UniversityInstitute = "api/v1/university_institutes";
        public const string UniversitySection = "api/v1/university_sections";
        public const string UniversityType = "api/v1/university_types";
    }
}
