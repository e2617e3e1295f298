/*
 * Handles employee document actions for the personal information pages by calling a web API with
 * authentication headers built from the session. One action reads previously uploaded files from
 * the server's temp folder and posts each one as an employee document pending approval, then
 * redirects to the personal info edit page whether it succeeds or fails. Another action fetches a
 * competence by code and renders it in a view. A third fetches a paged list of employee documents
 * and returns it as JSON that a Kendo grid can read.
 */
using Kendo.Mvc.Extensions;
using Kendo.Mvc.UI;
using ObreVio.Services.Client;
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using ObreVio.Objects.Attributes;
using ObreVio.Objects.Enums;
using ObreVio.Objects.Domain.Employee;
using ObreVio.Objects.Helpers;
using ObreVio.Objects.UI;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.Rendering;
using Newtonsoft.Json;

namespace ObreVio.B2E.UI.Controllers.HRController
{
	public partial class PersonalInformationController : LHrController
	{
	    /// <summary>
	    /// Expects tempFiles to be a JSON array of objects that each have a fileName, and posts one
	    /// request per file. The same employeeDocument instance is overwritten for every file, so
	    /// each post carries only the current file's values. Processing stops at the first failure,
	    /// and documents already posted stay posted.
	    /// </summary>
	    public async Task<ActionResult> EmployeeDocument(string tempFiles, string documentGroupId, EmployeeDocumentDTO employeeDocument)
	    {
            // Clearing model state drops any binding errors from employeeDocument, so only the
            // missing-file check below decides validity.
            ModelState.Clear();

            // A null or empty tempFiles adds a model error, so nothing is posted and the method
            // falls through to the final redirect without a success or error notification.
            if (tempFiles == null || tempFiles.Length == 0)
            {
                ModelState.AddModelError("", "Lütfen doküman ekleyiniz");
            }

            if (ModelState.IsValid)
            {
                try
                {
                    WebApiTestUtils webApiTestUtils = new WebApiTestUtils();
                    Dictionary<string, List<string>> headerParameters = webApiTestUtils.GetAuthenticationHeaderParams(HttpContext.Session);

                    dynamic dynJson = JsonConvert.DeserializeObject(tempFiles);

                    foreach (var item in dynJson)
                    {
                        // Wrapping each item in a one-element array makes the inner loop run
                        // exactly once per item.
                        dynamic files = new object[1];
                        files[0] = item;
                        string tempPath = Path.GetTempPath();

                        foreach (var file in files)
                        {
                            string fileName = (string)file["fileName"];
                            string filePath = string.Format("{0}\\{1}", tempPath, fileName);

                            // The temp path is normalized and given a trailing separator so that
                            // the prefix match cannot accept a sibling folder, such as Temp2 when
                            // the folder is Temp. A fileName like "..\\x.pdf" resolves outside the
                            // folder, fails the check, and aborts the whole request with an error
                            // notification.
                            string fullTempPath = Path.GetFullPath(tempPath);
                            if (!fullTempPath.EndsWith(Path.DirectorySeparatorChar.ToString()))
                            {
                                fullTempPath += Path.DirectorySeparatorChar;
                            }
                            string fullFilePath = Path.GetFullPath(filePath);
                            if (!fullFilePath.StartsWith(fullTempPath, StringComparison.OrdinalIgnoreCase))
                            {
                                AddErrorNotification(_localizer.Get("OperationFailed"));
                                return RedirectToAction("EditPersonalInfo", "PersonalInformation");
                            }

                            byte[] contents = System.IO.File.ReadAllBytes(fullFilePath);
                            string extension = Path.GetExtension(fileName);

                            // Convert.ToInt32 turns a null documentGroupId into 0. A non-numeric
                            // value throws a FormatException, which the catch below reports as a
                            // failure.
                            employeeDocument.Document.TableTypeId = Convert.ToInt32(DocumentTableTypeEnum.Employee);
                            employeeDocument.Document.DocumentGroupId = Convert.ToInt32(documentGroupId);
                            employeeDocument.Document.FileName = fileName;
                            employeeDocument.Document.Content = contents;
                            employeeDocument.Document.ContentLength = contents.Length;
                            // For example, "cv.pdf" gives the extension ".pdf" and the FileType
                            // "pdf", while a name with no extension gives an empty FileType.
                            employeeDocument.Document.FileType = extension.StartsWith(".") ? extension.Remove(0, 1) : extension;
                            employeeDocument.Document.StorageType = DocStorageTypeEnum.Database;
                            employeeDocument.Document.WindowsCode = string.Empty;
                            employeeDocument.ApprovalStatus = DocumentApprovalStatusEnum.Pending;

                            string val = await Task.Run<string>(() => JsonConvert.SerializeObject(employeeDocument));
                            StringContent result = new StringContent(val, Encoding.UTF8, "application/json");

                            string baseUrl = TestConstants.WebApiURL + "/api/v1/employeeDocument";

                            RestRequestParameter rrp = new RestRequestParameter(
                                baseUrl,
                                HttpMethod.Post,
                                null,
                                result,
                                "message",
                                headerParameters
                                );

                            RestServiceCallResponse res = await client.CallRestServiceAsync<StatusCodeResult>(rrp);

                            // Only HTTP 201 Created counts as success. Any other status, including
                            // another 2xx code, stops the remaining files from being posted.
                            if (!res.HasSucceeded || res.ResponseHttpStatus != System.Net.HttpStatusCode.Created)
                            {
                                AddErrorNotification(_localizer.Get("OperationFailed"));
                                return RedirectToAction("EditPersonalInfo", "PersonalInformation");
                            }
                        }
                    }
                }
                catch (Exception)
                {
                    // Any exception, such as unparsable JSON, a missing fileName or an unreadable
                    // file, ends with the same error notification and redirect.
                    AddErrorNotification(_localizer.Get("OperationFailed"));
                    return RedirectToAction("EditPersonalInfo", "PersonalInformation");
                }

                AddSuccessNotification(_localizer.Get("OperationSuccessful"));
                tempFiles = tempFiles.Replace("\"", "'");
                ViewBag.TempFiles = tempFiles;
            }
            return RedirectToAction("EditPersonalInfo", "PersonalInformation");
        }

        /// <summary>
        /// The code is appended to the URL path as given, without encoding.
        /// </summary>
        public async Task<IActionResult> GetCompetence(string code)
        {
            WebApiTestUtils webApiTestUtils = new WebApiTestUtils();
            Dictionary<string, List<string>> headerParameters = webApiTestUtils.GetAuthenticationHeaderParams(HttpContext.Session);

            RestRequestParameter rrp = new RestRequestParameter(TestConstants.WebApiURL + "/api/v1/employees/competence/" + code,
                HttpMethod.Get, null, null, "message", headerParameters);

            RestServiceCallResponse res = await client.CallRestServiceAsync<CompetenceDTO>(rrp);
            // The cast happens without checking HasSucceeded, so the view receives whatever result
            // object the client returned.
            CompetenceDTO returnDto = (CompetenceDTO)res.ResultObject;
            return View(returnDto);
        }

        /// <summary>
        /// Serves a Kendo grid read. SetParametersWithPaging turns the grid request and filter into
        /// request parameters, and the paged result is converted into a DataSourceResult so the
        /// grid receives both the rows and the paging information.
        /// </summary>
        public async Task<IActionResult> GetEmployeeDocument([DataSourceRequest] DataSourceRequest request, LRasFilter filter)
        {
            WebApiTestUtils webApiTestUtils = new WebApiTestUtils();
            Dictionary<string, List<string>> headerParameters = webApiTestUtils.GetAuthenticationHeaderParams(HttpContext.Session);

            RestRequestParameter rrp = new RestRequestParameter(TestConstants.WebApiURL + "/api/v1/employeeDocument/List",
                HttpMethod.Get,
                SetParametersWithPaging(request, null, filter),
                null, "message", headerParameters);

            RestServiceCallResponse res = await client.CallRestServiceAsync<PagedResultDto<EmployeeDocumentDTO>>(rrp);
            IPagedResult<EmployeeDocumentDTO> returnDto = (IPagedResult<EmployeeDocumentDTO>)res.ResultObject;

            DataSourceResult dataSourceResult = _pagedResultToDataSourceResultConverter
                .ConvertToDataSourceResult<EmployeeDocumentDTO>(returnDto, request);

            return Json(dataSourceResult);
        }
    }
}
