using ObreVio.Services.Client;
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using ObreVio.B2E.UI.Models;
using ObreVio.Objects.Attributes;
using ObreVio.Objects.Domain.Base;
using ObreVio.Objects.Domain.B2E;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using Microsoft.Extensions.Caching.Memory;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.Options;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using Formatting = Newtonsoft.Json.Formatting;

namespace ObreVio.B2E.UI.Controllers.HRController
{
    public partial class PersonalInformationController : LHrController
    {
        public IActionResult NationalityInformationGenerator() => View();

#if LIST_REQUEST_HELPER // left out: they call a generic list helper (GetAllList, LListRequestModel) of a base controller that no file holds and no caller gives an address for
        public IActionResult GetAllList(LListRequestMessageModel message)
        {
            // Items are read and returned as the same DTO type, with no mapping between them.
            return Json(base.GetAllList<B2EForeignLanguagesDTO, B2EForeignLanguagesDTO>((LListRequestModel)message));
        }
#endif

        public async Task<RestServiceCallResponse> SaveRoot(B2EForeignLanguagesRootDTO root)
        {
            WebApiTestUtils webApiTestUtils = new WebApiTestUtils();
            Dictionary<string, List<string>> authenticationHeaderParams = webApiTestUtils.GetAuthenticationHeaderParams(base.HttpContext.Session);
            string content = await Task.Run(() => JsonConvert.SerializeObject(root));
            StringContent httpContent = new StringContent(content, Encoding.UTF8, "application/json");
            // Posts the whole foreign-language root to the back end with the session's
            // authentication headers; the response is returned as-is to the caller.
            RestServiceCallResponse restServiceCallResponse = await this.client.CallRestServiceAsync<StatusCodeResult>(new RestRequestParameter(TestConstants.WebApiURL + "/api/v1/b2eforeignlanguage/root", HttpMethod.Post, (Dictionary<string, List<string>>) null, (HttpContent) httpContent, "message", authenticationHeaderParams));
            return restServiceCallResponse;
        }

#if LIST_REQUEST_HELPER // left out: they call a generic list helper (GetAllList, LListRequestModel) of a base controller that no file holds and no caller gives an address for
        public IActionResult GetAllIdentity(LListRequestMessageModel message)
        {
            return this.Json((object)this.GetAllList<B2EIdentityDTO, B2EIdentityDTO>((LListRequestModel)message));
        }
#endif

        public async Task<RestServiceCallResponse> SaveIdentity(B2EIdentityRootDTO root)
        {
            WebApiTestUtils webApiTestUtils = new WebApiTestUtils();

            Dictionary<string, List<string>> authenticationHeaderParams = webApiTestUtils.GetAuthenticationHeaderParams(HttpContext.Session);

            // A missing country or a country whose code is 0 is sent as null, so the back end
            // receives no country rather than a zero code.
            root.Temp.CountryCode = root.Temp.Country != null ? root.Temp.Country.Code == 0 ? null : root.Temp.Country.Code : null;

            // Same rule for country of birth: a null or zero code becomes null; any other value is
            // sent as its string form, since this field is a string.
            root.Temp.CountryOfBirthCode = root.Temp.CountryOfBirth != null ? root.Temp.CountryOfBirth.Code.GetValueOrDefault() == 0 ? null : root.Temp.CountryOfBirth.Code.ToString() : null;

            // Only root.Temp is serialized, not the whole root, unlike SaveRoot and SaveStudy
            // which post the full root object.
            string content = await Task.Run(() => JsonConvert.SerializeObject(root.Temp));

            var httpContent = new StringContent(content, Encoding.UTF8, "application/json");

            var restRequestParameter = new RestRequestParameter
            (
                TestConstants.WebApiURL + "/api/v1/b2eidentity",
                HttpMethod.Post,
                null,
                httpContent,
                "message",
                authenticationHeaderParams
            );

            var restServiceCallResponse = await client.CallRestServiceAsync<StatusCodeResult>(restRequestParameter);

            return restServiceCallResponse;
        }

#if LIST_REQUEST_HELPER // left out: they call a generic list helper (GetAllList, LListRequestModel) of a base controller that no file holds and no caller gives an address for
        public IActionResult GetAllStudy(LListRequestMessageModel message)
        {
            return this.Json((object)this.GetAllList<B2EStudyDTO, B2EStudyDTO>((LListRequestModel)message));
        }
#endif

        public async Task<RestServiceCallResponse> SaveStudy(B2EStudyRootDTO root)
        {
            WebApiTestUtils webApiTestUtils = new WebApiTestUtils();
            Dictionary<string, List<string>> authenticationHeaderParams = webApiTestUtils.GetAuthenticationHeaderParams(base.HttpContext.Session);
            string content = await Task.Run(() => JsonConvert.SerializeObject(root));
            StringContent httpContent = new StringContent(content, Encoding.UTF8, "application/json");
            // Posts the whole study root to the back end with the session's authentication
            // headers.
            RestServiceCallResponse restServiceCallResponse = await base.client.CallRestServiceAsync<StatusCodeResult>(new RestRequestParameter(TestConstants.WebApiURL + "/api/v1/b2estudy/root", HttpMethod.Post, (Dictionary<string, List<string>>) null, (HttpContent) httpContent, "message", authenticationHeaderParams));
            return restServiceCallResponse;
        }

        [Obsolete]
        public async Task<IActionResult> UploadFiles(List<IFormFile> files, string tempFiles)
        {
            // A null file list yields an empty response; an empty list also falls through to the
            // empty response below.
            if (files == null)
                return this.Content("");
            foreach (IFormFile file in files)
            {
                // Creates an empty temp file whose name is handed back to the caller as tempName.
                string tempFile = Path.GetTempFileName();
                string fileName = Path.GetFileName(file.FileName);
                // The upload is written under the temp directory with its client-supplied name,
                // overwriting any file of the same name; tempFile's name is what is returned as
                // tempName, not this path.
                using (FileStream fs = new FileStream(string.Format("{0}\\{1}", Path.GetTempPath(), fileName), FileMode.Create))
                    await file.CopyToAsync((Stream)fs);
                object obj = JsonConvert.DeserializeObject<object>(tempFiles);
                string filename = fileName;
                string tempName = Path.GetFileName(tempFile);
                // Counts the entries in tempFiles; this throws if tempFiles is null or not a JSON
                // array.
                int length = JArray.Parse(tempFiles).Count;
                // Returns inside the loop, so only the first file in the list is written and
                // reported; any later files are ignored.
                return this.Json((object)new
                {
                    filename,
                    tempName,
                    length
                });
            }
            return this.Content("");
        }

        public async Task<RestServiceCallResponse> SendChangeMail()
        {
            WebApiTestUtils webApiTestUtils = new WebApiTestUtils();
            Dictionary<string, List<string>> authenticationHeaderParams = webApiTestUtils.GetAuthenticationHeaderParams(HttpContext.Session);
            // Sends no body; the back end works out whose change mail to send from the
            // authentication headers alone.
            RestServiceCallResponse restServiceCallResponse = await this.client.CallRestServiceAsync<StatusCodeResult>(
                new RestRequestParameter(TestConstants.WebApiURL + "/api/v1/b2epersonalinformation/send-change-mail",
                    HttpMethod.Post, null, null, "message", authenticationHeaderParams));
            return restServiceCallResponse;
        }
    }
}
