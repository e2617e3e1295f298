/*
 * Each public method builds a new RestClient for the given base url, sends one request to a fixed
 * api path, and maps the JSON reply onto a DTO. Login returns the token result whose AccessToken
 * is then used by Logout, getFormMenu and getWorkflow, so Login must run first. GetLFlowUserInfo
 * takes a raw token string instead. No state is kept between calls, since every client and request
 * is local to its method.
 */
using Dorlevel.HR.DTO.LFlow;
using Dorlevel.HR.Lib;
using Dorlevel.HR.Lib.Helpers.LFlow;
using RestSharp;
using System;

namespace Dorlevel.HR.RestAdapter.LFLow
{
    public class LFlowClient : ILFlowClient
    {
        public SecurityInfoResultDTO GetSecurityInfo(string url)
        {
            // new Uri throws before any request is sent if url is null, relative or malformed.
            var client = new RestClient
            {
                BaseUrl = new Uri(url)

            };
            var request = new RestRequest("api/securityinfo", Method.POST);
            request.AddHeader("Accept", "application/json");

            request.AddParameter("securitykey", VolatileCipher.EncryptString("SECURITYINFO", ""), ParameterType.QueryString);
            var securityInfoDTO = new SecurityInfoDTO
            {
                SECURITYID = "<SECURITY_ID>",
                SECURITYSECRET = "<SECURITY_SECRET>",
                NAME = "IKWEB",
                DESCRIPTION = "IKWEB",
                ACTIVE = true

            };
            // The security record goes under the SecurityInfo property because the parent object,
            // not the record itself, is serialized as the body.
            var securityInfoParentDTO = new SecurityInfoParentDTO
            {
                SecurityInfo = securityInfoDTO
            };

            // RestSharp 106 leaves the request serializer unset (105 made one per request).
            request.JsonSerializer = new RestSharp.Serialization.Json.JsonSerializer();
            request.JsonSerializer.ContentType = "application/json; charset=utf-8";
            request.AddJsonBody(securityInfoParentDTO);
            // Execute does not throw on HTTP or network failures, so Data is null when the call
            // fails or the body cannot be mapped, and callers must check for that.
            var response = client.Execute<SecurityInfoResultDTO>(request);
            return response.Data;
        }

        public LFlowAccessTokenResultDTO Login(LFlowRestLoginRequestDTO loginRequest, string url)
        {
            var client = new RestSharp.RestClient
            {
                BaseUrl = new Uri(url)

            };
            // Client credentials travel as the client_id and client_secret query parameters, while
            // loginRequest forms the JSON body.
            var request = new RestRequest("api/login/impersonated", Method.POST);
            request.AddParameter("client_id", "<SECURITY_ID>", ParameterType.QueryString);
            request.AddParameter("client_secret", "<SECURITY_SECRET>", ParameterType.QueryString);
            request.AddHeader("Accept", "application/json");
            // RestSharp 106 leaves the request serializer unset (105 made one per request).
            request.JsonSerializer = new RestSharp.Serialization.Json.JsonSerializer();
            request.JsonSerializer.ContentType = "application/json; charset=utf-8";
            request.AddJsonBody(loginRequest);
            var response = client.Execute<LFlowAccessTokenResultDTO>(request);
            return response.Data;
        }

        public void Logout(LFlowAccessTokenResultDTO token, string url)
        {
            var client = new RestSharp.RestClient
            {
                BaseUrl = new Uri(url)

            };
            // The token is appended as a path segment, so a null token throws
            // NullReferenceException before anything is sent.
            var request = new RestRequest("api/logout/" + token.AccessToken, Method.GET);
            request.OnBeforeDeserialization = resp => { resp.ContentType = "application/json"; };
            // The response is discarded, so Logout gives no sign of whether the server ended the
            // session.
            client.Execute(request);
        }


        public LFlowUserMenuResultDTO getFormMenu(LFlowAccessTokenResultDTO token, string url, string pass)
        {
            var client = new RestSharp.RestClient
            {
                BaseUrl = new Uri(url)
            };
            // pass is concatenated unchanged, with a trailing slash, so "abc" gives
            // api/form/menu/retrieve/abc/.
            var request = new RestRequest("api/form/menu/retrieve/" + pass + "/", Method.GET);

            request.AddParameter("Authorization", token.AccessToken, ParameterType.QueryString);
            request.AddHeader("Accept", "application/json");
            // RestSharp 106 leaves the request serializer unset (105 made one per request).
            request.JsonSerializer = new RestSharp.Serialization.Json.JsonSerializer();
            request.JsonSerializer.ContentType = "application/json; charset=utf-8";
            var response = client.Execute<LFlowUserMenuResultDTO>(request);
            // The result comes from parsing the raw response.Content with JsonHelper rather than
            // from response.Data, so the helper's deserialization rules decide the mapping.
            LFlowUserMenuResultDTO parsedContent = (LFlowUserMenuResultDTO)JsonHelper.DeserializeObject<LFlowUserMenuResultDTO>(response.Content);
            return parsedContent;
        }

        public WorkFlowDTO getWorkflow(LFlowAccessTokenResultDTO token, string url, int? id)
        {
            var client = new RestSharp.RestClient
            {
                BaseUrl = new Uri(url)
            };
            // A null id turns into an empty value, giving "storageid=", while 42 gives
            // api/workflow/start/?storageid=42.
            var request = new RestRequest("api/workflow/start/?storageid=" + id, Method.POST);

            // Here the access token is sent as a query parameter named Authorization, not as a
            // header.
            request.AddParameter("Authorization", token.AccessToken, ParameterType.QueryString);
            request.AddHeader("Accept", "application/json");
            // RestSharp 106 leaves the request serializer unset (105 made one per request).
            request.JsonSerializer = new RestSharp.Serialization.Json.JsonSerializer();
            request.JsonSerializer.ContentType = "application/json; charset=utf-8";
            var response = client.Execute<WorkFlowDTO>(request);
            return response.Data;
        }

        /// <summary>
        /// It takes the raw token string and sends it as a path segment, then returns the user
        /// record parsed from the reply.
        /// </summary>
        public LFlowUserDTO GetLFlowUserInfo(string token, string url)
        {
            var client = new RestSharp.RestClient
            {
                BaseUrl = new Uri(url)
            };
            var request = new RestRequest("api/parsetoken/" + token, Method.GET);
            request.AddHeader("Accept", "application/json");
            // RestSharp 106 leaves the request serializer unset (105 made one per request).
            request.JsonSerializer = new RestSharp.Serialization.Json.JsonSerializer();
            request.JsonSerializer.ContentType = "application/json; charset=utf-8";
            var response = client.Execute<LFlowUserDTO>(request);
            return response.Data;
        }
    }
}
