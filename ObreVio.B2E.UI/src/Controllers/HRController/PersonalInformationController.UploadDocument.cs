/*
 * Sends employee documents and B2E drivers license data to a web API and loads that data back.
 * Each action reads auth header values from the session through WebApiTestUtils, serializes its
 * DTO to JSON where it sends one, and calls client.CallRestServiceAsync with a
 * RestRequestParameter that targets TestConstants.WebApiURL. UploadDocument reuses one
 * EmployeeDocumentDTO for every listed file and overwrites its Document fields before each POST.
 * It stops at the first failure, so documents posted before that failure stay sent.
 */
using ObreVio.Services.Client;
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Threading.Tasks;
using ObreVio.B2E.UI.Models;
using ObreVio.Objects.Attributes;
using ObreVio.Objects.Domain.B2E;
using ObreVio.Objects.Domain.Base;
using ObreVio.Objects.Domain.Employee;
using ObreVio.Objects.Domain.Geographical;
using ObreVio.Objects.Enums;
using ObreVio.Resources;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using Microsoft.Extensions.Localization;
using Microsoft.Extensions.Options;
using Newtonsoft.Json;

namespace ObreVio.B2E.UI.Controllers.HRController
{
    public partial class PersonalInformationController : LHrController
    {


        [HttpPost]
        public async Task<ActionResult> UploadDocument(EmployeeDocumentDTO employeeDocument, string tempFiles, string documentGroupId)
        {
            // Binding errors are cleared, so only the tempFiles check below decides whether
            // ModelState is valid.
            ModelState.Clear();

            // Only a null or empty string fails here; a JSON "[]" passes, loops over nothing and
            // still ends with the success notification.
            if (tempFiles == null || tempFiles.Length == 0)
            {
                ModelState.AddModelError("", "Lütfen doküman ekleyiniz");
            }

            if (ModelState.IsValid)
            {

                try
                {
                    var webApiTstUtils = new WebApiTestUtils();
                    var dicAuthParams = webApiTstUtils.GetAuthenticationHeaderParams(HttpContext.Session);

                    // Each element of the parsed JSON array must carry a "fileName" value; a
                    // missing or malformed one throws and is handled by the catch below.
                    var list = JsonConvert.DeserializeObject<dynamic>(tempFiles);

                    foreach (var item in list)
                    {
                        // The single item is wrapped in a one-element array so the inner loop runs
                        // exactly once for it.
                        dynamic items = new object[1];
                        items[0] = item;

                        string tempPath = System.IO.Path.GetTempPath();
                        string tempRoot = Path.GetFullPath(tempPath);
                        // The trailing separator keeps the prefix test below from accepting a
                        // sibling folder, for example "/tmpX/a" against a root of "/tmp".
                        if (!tempRoot.EndsWith(Path.DirectorySeparatorChar.ToString(), StringComparison.Ordinal))
                        {
                            tempRoot += Path.DirectorySeparatorChar;
                        }
                        foreach (var fileItem in items)
                        {
                            // The name is resolved against the temp root, so a name such as "../x"
                            // becomes a path outside it and fails the prefix test.
                            string tempFilesPath = Path.GetFullPath(Path.Combine(tempRoot, (string)fileItem["fileName"]));
                            if (!tempFilesPath.StartsWith(tempRoot, StringComparison.Ordinal))
                            {
                                throw new InvalidOperationException("The document is not located in the temporary upload folder.");
                            }
                            byte[] bytes = System.IO.File.ReadAllBytes(tempFilesPath);
                            var file = (string)fileItem["fileName"];
                            var ext = Path.GetExtension(file);

                            // These fields are overwritten on every pass, because the same DTO is
                            // posted once per file.
                            employeeDocument.Document.TableTypeId = Convert.ToInt32(DocumentTableTypeEnum.Document);
                            // A non-numeric group id throws a FormatException, which is caught
                            // below, while a null id becomes 0.
                            employeeDocument.Document.DocumentGroupId = Convert.ToInt32(documentGroupId);
                            employeeDocument.Document.FileName = file;
                            employeeDocument.Document.Content = bytes;
                            employeeDocument.Document.ContentLength = bytes.Length;
                            // The leading dot is dropped, so "report.pdf" gives ".pdf" and then
                            // "pdf"; a name with no extension gives an empty FileType.
                            employeeDocument.Document.FileType = ext.StartsWith(".") ? ext.Remove(0, 1) : ext;
                            employeeDocument.Document.StorageType = DocStorageTypeEnum.File;
                            employeeDocument.Document.WindowsCode = string.Empty;
                            employeeDocument.ApprovalStatus = DocumentApprovalStatusEnum.Waiting;
                            string json = await Task.Run(() => JsonConvert.SerializeObject(employeeDocument));
                            StringContent data = new StringContent(json, Encoding.UTF8, "application/json");
                            RestRequestParameter apiRequestParameter = new RestRequestParameter(TestConstants.WebApiURL + "/api/v1/employeeDocument", HttpMethod.Post, null, data, "message", dicAuthParams);
                            RestServiceCallResponse response = await client.CallRestServiceAsync<StatusCodeResult>(apiRequestParameter);

                            // A file counts as uploaded only when the call succeeded and returned
                            // 201 Created; any other status ends the loop with a failure redirect.
                            if (!(response.HasSucceeded && response.ResponseHttpStatus == HttpStatusCode.Created))
                            {
                                AddErrorNotification(_localizer.Get("OperationFailed"));
                                return RedirectToAction("EditPersonalInfo", "PersonalInformation");
                            }
                        }

                    }

                }
                catch (Exception)
                {
                    // Any exception lands here, such as bad JSON, a rejected path, an unreadable
                    // file or a failed conversion, and produces the same generic failure
                    // notification.
                    AddErrorNotification(_localizer.Get("OperationFailed"));
                    return RedirectToAction("EditPersonalInfo", "PersonalInformation");
                }

                AddSuccessNotification(_localizer.Get("OperationSuccessful"));

                tempFiles = tempFiles.Replace("\"", "'");
                ViewBag.TempFiles = tempFiles;

            }

            // This redirect is reached both after a successful upload and when the tempFiles check
            // failed.
            return RedirectToAction("EditPersonalInfo", "PersonalInformation");

        }




        #region B2EDriversLicense

        /// <summary>
        /// Posts the license template and returns an AjaxResponseModel. Unlike UploadDocument, it
        /// tests only HasSucceeded and does not check the HTTP status.
        /// </summary>
        [HttpPost]
        public async Task<JsonResult> SaveB2EDriversLicenseTemplate(B2EDriversLicenseDTO model)
        {
            var response = new AjaxResponseModel();
            var webApiTstUtils = new WebApiTestUtils();
            var dicAuthParams = webApiTstUtils.GetAuthenticationHeaderParams(HttpContext.Session);

            string jsonData = await Task.Run(() => JsonConvert.SerializeObject(model));
            StringContent data = new StringContent(jsonData, Encoding.UTF8, "application/json");
            RestRequestParameter apiRequestParameter = new RestRequestParameter(TestConstants.WebApiURL + "/api/v1/b2edriverslicense/temps/save", HttpMethod.Post, null, data, "message", dicAuthParams);
            RestServiceCallResponse restServiceCallResponse = await client.CallRestServiceAsync<StatusCodeResult>(apiRequestParameter);

            if (restServiceCallResponse.HasSucceeded)
            {
                response.IsSuccessful = true;
                response.Message = _localizer.Get("OperationSuccessful");
            }
            else
            {
                // Error may be null, and then the message sent back is null while IsSuccessful
                // keeps its default.
                response.Message = restServiceCallResponse.Error?.Message;
            }

            return Json(response);
        }


        /// <summary>
        /// Fetches one license record by id. If the call fails, the view gets a new, empty
        /// B2EDriversLicenseDTO rather than an error.
        /// </summary>
        [SkipAccessController]
        [HttpGet]
        public async Task<IActionResult> GetB2EDriversLicenseForEdit(int id)
        {
            var b2EDriversLicenseDTO = new B2EDriversLicenseDTO();
            var webApiTstUtils = new WebApiTestUtils();
            var dicAuthParams = webApiTstUtils.GetAuthenticationHeaderParams(HttpContext.Session);

            RestRequestParameter apiRequestParameter = new RestRequestParameter(
                TestConstants.WebApiURL + "/api/v1/b2edriverslicense/reals/" + id.ToString(),
                HttpMethod.Get,
                null,
                null,
                "message",
                dicAuthParams);

            RestServiceCallResponse serviceCallResult = await client.CallRestServiceAsync<B2EDriversLicenseDTO>(apiRequestParameter);

            if (serviceCallResult.HasSucceeded)
            {
                // ResultObject is cast directly to the DTO type that was passed to
                // CallRestServiceAsync.
                b2EDriversLicenseDTO = (B2EDriversLicenseDTO)serviceCallResult.ResultObject;
            }
            return View(b2EDriversLicenseDTO);
        }
        #endregion

    }
}
