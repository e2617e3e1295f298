/*
 * Loads and saves parts of an employee's personal information through a remote Web API. Every
 * method builds authentication headers from the current HTTP session with WebApiTestUtils. It then
 * builds a RestRequestParameter for TestConstants.WebApiURL plus a section path and sends it
 * through the shared client field. The private Get helpers return a DTO root, keeping a freshly
 * constructed one when the call does not succeed. The POST Save actions serialize the posted data
 * to JSON and hand the service's whole response back to the caller as JSON.
 */
using Kendo.Mvc.UI;
using ObreVio.Services.Client;
using System;
using System.Threading.Tasks;
using ObreVio.Objects.Domain.B2E;
using ObreVio.Objects.Domain.Base;
using ObreVio.Objects.Domain.General;
using ObreVio.Objects.Attributes;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using System.Net.Http;
using System.Text;
using Newtonsoft.Json;
using ObreVio.B2E.UI.Models;
using Microsoft.Extensions.Options;
using Microsoft.Extensions.Localization;
using Microsoft.Extensions.Configuration;
using Microsoft.AspNetCore.Http;
using HtmlAgilityPack;
using ObreVio.Objects.Domain;

namespace ObreVio.B2E.UI.Controllers.HRController
{
    public partial class PersonalInformationController : LHrController
    {
        #region PersonalIdentity
        #region GetB2EIdentityRoot
        /// <summary>
        /// Starts from a new root so a failed call still returns an object; the Real and Temp parts
        /// then both go through HandleNullValues before the root is returned.
        /// </summary>
        private async Task<B2EIdentityRootDTO> GetB2EIdentityRoot()
        {
            var root = new B2EIdentityRootDTO();

            var testUtils = new WebApiTestUtils();

            // Headers come from HttpContext.Session, so this must run inside a request that has a
            // session.
            var headers = testUtils.GetAuthenticationHeaderParams(HttpContext.Session);

            // A GET with neither query parameters nor body; the same argument pattern is used by
            // every call in this file.
            var reqParam = new RestRequestParameter(TestConstants.WebApiURL + "/api/v1/b2eidentity/root", HttpMethod.Get, null, null,
                "message", headers);

            var resp = await client.CallRestServiceAsync<B2EIdentityRootDTO>(reqParam);

            if (resp.HasSucceeded)
            {
                // The root is replaced only on success; otherwise the empty root from above is
                // kept.
                root = resp.ResultObject as B2EIdentityRootDTO;
            }

            // Real and Temp are handled separately, unlike GetForeignLanguagesRoot, which passes
            // its whole root, and GetStudyRoot, which skips this step.
            HandleNullValues(root.Real);
            HandleNullValues(root.Temp);

            return root;
        }
        #endregion GetB2EIdentityRoot
        #endregion PersonalIdentity

        #region PersonalCommunication
        #region SaveBodySizes
        [AcceptVerbs("Post")]
        public async Task<ActionResult> SaveBodySizes(B2EBodySizesRootDTO root)
        {
            var testUtils = new WebApiTestUtils();

            var headers = testUtils.GetAuthenticationHeaderParams(HttpContext.Session);

            // Serialization is pushed to a thread-pool task and awaited; the whole posted root is
            // sent, not only its Temp part.
            var jsonFormText = await Task<string>.Run(() =>
                JsonConvert.SerializeObject(root));

            // The body is sent as UTF-8 JSON so the API can bind it to the same root shape.
            var content = new StringContent(jsonFormText, Encoding.UTF8, "application/json");

            var reqParam = new RestRequestParameter(TestConstants.WebApiURL + "/api/v1/b2ebodysizes/root", HttpMethod.Post, null, content,
                "message", headers);

            // The full response wrapper, including its success flag, is returned to the browser
            // rather than only the result object.
            var resp = await client.CallRestServiceAsync<StatusCodeResult>(reqParam);

            return Json(resp);
        }
        #endregion SaveBodySizes
        #region SaveCommunication
        [AcceptVerbs("Post")]
        public async Task<ActionResult> SaveCommunication(B2ECommunicationRootDTO root)
        {
            var testUtils = new WebApiTestUtils();

            var headers = testUtils.GetAuthenticationHeaderParams(HttpContext.Session);

            // root.Temp must be non-null here. Each selected lookup object is flattened into its
            // code field, with a missing lookup or a code of 0 stored as null. For example, a
            // HomeCountry with Code 0 gives a null HomeCountryCode, and a Code of 90 gives 90.
            // City codes are strings, so an empty or null string marks them as absent instead of
            // 0.
            root.Temp.HomeCountryCode = root.Temp.HomeCountry != null ? root.Temp.HomeCountry.Code == 0 ? (int?)null : root.Temp.HomeCountry.Code : (int?)null;
            root.Temp.HomeCityCode = root.Temp.HomeCity != null ? !string.IsNullOrEmpty(root.Temp.HomeCity.Code) ? root.Temp.HomeCity.Code : (string)null : (string)null;
            root.Temp.HomeTownCode = root.Temp.HomeTown != null ? root.Temp.HomeTown.Code == 0 ? (int?)null : root.Temp.HomeTown.Code : (int?)null;
            root.Temp.HomeLocalityCode = root.Temp.HomeLocality != null ? root.Temp.HomeLocality.Code == 0 ? (int?)null : root.Temp.HomeLocality.Code : (int?)null;

            // The same flattening is repeated for the second address, so both address blocks reach
            // the API with codes set or null.
            root.Temp.OtherCountryCode = root.Temp.OtherCountry != null ? root.Temp.OtherCountry.Code == 0 ? (int?)null : root.Temp.OtherCountry.Code : (int?)null;
            root.Temp.OtherCityCode = root.Temp.OtherCity != null ? !string.IsNullOrEmpty(root.Temp.OtherCity.Code) ? root.Temp.OtherCity.Code : (string)null : (string)null;
            root.Temp.OtherTownCode = root.Temp.OtherTown != null ? root.Temp.OtherTown.Code == 0 ? (int?)null : root.Temp.OtherTown.Code : (int?)null;
            root.Temp.OtherLocalityCode = root.Temp.OtherLocality != null ? root.Temp.OtherLocality.Code == 0 ? (int?)null : root.Temp.OtherLocality.Code : (int?)null;

            // Only root.Temp is serialized, and the endpoint path has no /root suffix, unlike the
            // other save actions.
            var jsonFormText = await Task<string>.Run(() =>
                JsonConvert.SerializeObject(root.Temp));

            var content = new StringContent(jsonFormText, Encoding.UTF8, "application/json");

            var reqParam = new RestRequestParameter(TestConstants.WebApiURL + "/api/v1/b2ecommunication", HttpMethod.Post, null, content,
                "message", headers);

            var resp = await client.CallRestServiceAsync<StatusCodeResult>(reqParam);

            return Json(resp);
        }
        #endregion SaveCommunication
        #region GetStudyRoot
        /// <summary>
        /// Same load pattern as the identity root, but the result is returned without any
        /// HandleNullValues pass.
        /// </summary>
        private async Task<B2EStudyRootDTO> GetStudyRoot()
        {
            var root = new B2EStudyRootDTO();

            var testUtils = new WebApiTestUtils();

            var headers = testUtils.GetAuthenticationHeaderParams(HttpContext.Session);

            var reqParam = new RestRequestParameter(TestConstants.WebApiURL + "/api/v1/b2estudy/root", HttpMethod.Get, null, null,
                "message", headers);

            var resp = await client.CallRestServiceAsync<B2EStudyRootDTO>(reqParam);

            if (resp.HasSucceeded)
            {
                root = resp.ResultObject as B2EStudyRootDTO;
            }

            return root;
        }
        #endregion GetStudyRoot
        #region GetForeignLanguagesRoot
        /// <summary>
        /// Loads the foreign-language root and passes the whole object to HandleNullValues before
        /// returning.
        /// </summary>
        private async Task<B2EForeignLanguagesRootDTO> GetForeignLanguagesRoot()
        {
            var root = new B2EForeignLanguagesRootDTO();

            var testUtils = new WebApiTestUtils();

            var headers = testUtils.GetAuthenticationHeaderParams(HttpContext.Session);

            var reqParam = new RestRequestParameter(TestConstants.WebApiURL + "/api/v1/b2eforeignlanguage/root", HttpMethod.Get, null, null,
                "message", headers);

            var resp = await client.CallRestServiceAsync<B2EForeignLanguagesRootDTO>(reqParam);

            if (resp.HasSucceeded)
            {
                root = resp.ResultObject as B2EForeignLanguagesRootDTO;
            }

            HandleNullValues(root);
            return root;
        }
        #endregion GetForeignLanguagesRoot

        #region SaveBankAccount
        /// <summary>
        /// Posts the entire bank-account root to the b2ebankaccount/root endpoint and echoes the
        /// service response as JSON.
        /// </summary>
        [AcceptVerbs("Post")]
        public async Task<ActionResult> SaveBankAccount(B2EBankAccountsRootDTO root)
        {
            var testUtils = new WebApiTestUtils();

            var headers = testUtils.GetAuthenticationHeaderParams(HttpContext.Session);

            var jsonFormText = await Task<string>.Run(() =>
                JsonConvert.SerializeObject(root));

            var content = new StringContent(jsonFormText, Encoding.UTF8, "application/json");


            var reqParam = new RestRequestParameter(TestConstants.WebApiURL + "/api/v1/b2ebankaccount/root", HttpMethod.Post, null, content,
                "message", headers);

            var resp = await client.CallRestServiceAsync<StatusCodeResult>(reqParam);

            return Json(resp);
        }
        #endregion SaveBankAccount
        #endregion PersonalCommunication
    }
}
