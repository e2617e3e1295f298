/*
 * Serves the HR absence-document pages by forwarding each action to a REST web API, using a
 * RestServiceClient that the constructor creates and every action shares. Each call carries
 * authentication headers built from the current session. AbsenceDocument builds the view model for
 * one leave and uses the AbsenceFormPrint setting and the leave's state to decide whether its form
 * may be printed. UploadDocument reads each posted file into memory and posts it as a
 * database-stored document tied to an absence. _GetAbsenceDocument feeds the attached documents to
 * a Kendo grid, DeleteAbsenceDocument removes one, and PrintReport returns the generated absence
 * form as a file.
 */
using ObreVio.Objects.Domain.Base;
using Kendo.Mvc.Extensions;
using Kendo.Mvc.UI;
using ObreVio.Services.Client;
using ObreVio.B2E.UI.CustomLocalizationServices;
using ObreVio.Objects.Domain.Absentee;
using ObreVio.Objects.Enums;
using ObreVio.Objects.UI;
using ObreVio.Resources;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.Localization;
using Microsoft.Extensions.Localization;
using Microsoft.Extensions.Logging;
using Newtonsoft.Json;
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;


namespace ObreVio.B2E.UI.Controllers.HRController
{
    /// <summary>
    /// Every action requires an authenticated user, and the session must also hold what the header
    /// helper reads for the web API calls.
    /// </summary>
    [Authorize]
    public class AbsenceDocumentController : LHrController
    {


        /// <summary>
        /// Creates its own RestServiceClient rather than receiving one, and keeps the localizer
        /// used for the page title and notification texts along with the hosting environment.
        /// </summary>
        public AbsenceDocumentController(IControllerLocalizerService localizer, Microsoft.AspNetCore.Hosting.IHostingEnvironment hostingEnvironment,
            ILogger<AbsenceDocumentController> logger):base(logger)
        {
            client = new RestServiceClient();
            _localizer = localizer;
            _hostingEnvironment = hostingEnvironment;
        }

        /// <summary>
        /// Page values for the base class: the localized "Leaves" title, its icon class and an
        /// enabled add-leave button.
        /// </summary>
        public override string PageTitle => _localizer.Get("Leaves");
        public override string IconClass => "logo-plane-take-off";
        public override bool IsAddLeaveButtonEnable => true;



        /// <summary>
        /// Builds the view model for one leave's document page. Printing starts off and is turned
        /// on only when the setting and the leave's state allow it.
        /// </summary>
        public async Task<IActionResult> AbsenceDocument(int leaveId)
        {
            AbsenteeDocumentDTO absenceDocument = new AbsenteeDocumentDTO();
            absenceDocument.Id = leaveId;
            absenceDocument.IsAbsenceFormPrintEnable = false;

            var testUtils = new WebApiTestUtils();
            var headerParams = testUtils.GetAuthenticationHeaderParams(HttpContext.Session);
            RestRequestParameter requestParameterGetLeaveData = new RestRequestParameter(TestConstants.WebApiURL + "/api/v1/leaves/" + leaveId.ToString(), HttpMethod.Get, null, null, "message", headerParams);
            RestServiceCallResponse responseGetLeaveData = await client.CallRestServiceAsync<LeaveDTO>(requestParameterGetLeaveData);
            // The cast assumes the service returned a leave; if ResultObject is null, the
            // state-dependent settings below leave printing off.
            LeaveDTO leave = (LeaveDTO)responseGetLeaveData.ResultObject;



            // "Always" enables printing whatever the leave's state. "Use" requires the realisation
            // state to be Approved, and "Request" requires supervisor confirmation to be Approved.
            // Any other value, or a missing leave with "Use" or "Request", keeps printing off. For
            // example, with "Use", a leave whose realisation is Approved but whose supervisor
            // confirmation is pending still enables printing.
            var isAbsenceFormPrint = SettingsHelper.Instance.AbsenceFormPrint;
            if (isAbsenceFormPrint == "Always" || (isAbsenceFormPrint == "Use" && leave != null && leave.RealisationState == AbsenteeStateEnum.Approved) ||
                (isAbsenceFormPrint == "Request" && leave != null && leave.RequestSupervisorConfirmation == ConfirmationEnum.Approved))
            {
                absenceDocument.IsAbsenceFormPrintEnable = true;
            }

            return View(absenceDocument);

        }

        /// <summary>
        /// id is the absence the files attach to and goes through Convert.ToInt32, so a non-numeric
        /// id throws inside the try and takes the failure path.
        /// </summary>
        [HttpPost]
        public async Task<ActionResult> UploadDocument(IEnumerable<IFormFile> files,string id)
        {
            try
            {
                var testUtils = new WebApiTestUtils();
                var headerParams = testUtils.GetAuthenticationHeaderParams(HttpContext.Session);
                // A null file list posts nothing and still reports success.
                if (files != null)
                {

                    foreach (var file in files)
                    {
                        // The name comes from the part's Content-Disposition header, with
                        // surrounding quotes trimmed and any directory part dropped by
                        // GetFileName.
                        var parsedContentDisposition = System.Net.Http.Headers.ContentDispositionHeaderValue.Parse(file.ContentDisposition);
                        string fileName = Path.GetFileName(parsedContentDisposition.FileName.ToString().Trim('"'));
                        string path = Path.Combine(_hostingEnvironment.WebRootPath, "App_Data", fileName);
                        string tempFolderPath = Path.GetTempPath();

                        string extension = Path.GetExtension(fileName);
                        // The temp path gets a unique name per upload, so uploads with the same
                        // file name do not share a temporary copy.
                        string tempFileName = Path.Combine(tempFolderPath, Guid.NewGuid().ToString("N") + extension);
                        // The upload is written to the temp file, read back into one byte array
                        // and deleted before the API call, so the whole file is held in memory.
                        using (var fileStream = new FileStream(tempFileName, FileMode.Create))
                        {
                            await file.CopyToAsync(fileStream);
                        }
                        byte[] contentFileBytes = System.IO.File.ReadAllBytes(tempFileName);
                        System.IO.File.Delete(tempFileName);
                        // FileType drops the leading dot, so "report.pdf" gives extension ".pdf"
                        // and FileType "pdf", and a name without an extension gives an empty type.
                        // ContentLength equals the length of the byte array.
                        var documentDto = new DocumentDTO()
                        {
                            TableTypeId = Convert.ToInt32(DocumentTableTypeEnum.AbsenceDocument),
                            DocumentGroupId = 1021,
                            //File Name 
                            FileName = fileName,
                            //Content
                            Content = contentFileBytes,
                            //File Size
                            ContentLength = contentFileBytes.Length,
                            //File Type
                            FileType = extension.StartsWith(".") ? extension.Remove(0, 1) : extension, 
                            //Document Date
                            DocumentDate = DateTime.Now,
                            //Storage Type - Database
                            StorageType = DocStorageTypeEnum.DataBase,
                            WindowsCode = string.Empty
                        };

                        AbsenteeDocumentDTO absenteeDocument = new AbsenteeDocumentDTO();
                        absenteeDocument.Id = Convert.ToInt32(id);
                        absenteeDocument.Document = documentDto;

                        // Each file gets its own POST, with the document nested in an
                        // AbsenteeDocumentDTO whose Id is the absence id.
                        string addAbsenceDocumentJson = await Task.Run(() => JsonConvert.SerializeObject(absenteeDocument));
                        StringContent contentAbsenceDocument = new StringContent(addAbsenceDocumentJson, System.Text.Encoding.UTF8, "application/json");
                        RestRequestParameter requestParameter = new RestRequestParameter(TestConstants.WebApiURL + "/api/v1/absencedocument", HttpMethod.Post, null, contentAbsenceDocument, "message", headerParams);
                        RestServiceCallResponse response = await client.CallRestServiceAsync<StatusCodeResult>(requestParameter);


                        // Only 201 Created counts as success. Any other status stops the loop at
                        // this file with an error and a redirect. Files posted before it stay
                        // stored and the rest are not sent.
                        if (!response.HasSucceeded || (HttpStatusCode)response.ResponseHttpStatus != HttpStatusCode.Created)
                        {

                            AddErrorNotification(_localizer.Get("OperationFailed"));
                            return RedirectToAction("AbsenceDocument", "AbsenceDocument");
                        }
                    }
                }

            }
            catch (Exception)
            {
                // An exception while reading, parsing or posting is reported as the same generic
                // failure as a rejected call.
                AddErrorNotification(_localizer.Get("OperationFailed"));
                return RedirectToAction("AbsenceDocument", "AbsenceDocument");
            }


            // Once every file has been accepted, the request is answered with empty content and
            // the success notice is set through the base class.
            AddSuccessNotification(_localizer.Get("OperationSuccessful"));

            return Content("");
        }


        /// <summary>
        /// Feeds the Kendo grid by fetching all of the absence's documents from the API. It then
        /// applies the grid's paging, sorting and filtering to the returned items in memory through
        /// ToDataSourceResultAsync.
        /// </summary>
        public async Task<IActionResult> _GetAbsenceDocument([DataSourceRequest]DataSourceRequest request, int absenceId)
        {
            var testUtils = new WebApiTestUtils();
            var headerParams = testUtils.GetAuthenticationHeaderParams(HttpContext.Session);
            RestRequestParameter requestParameterGetAbsenceDocument = new RestRequestParameter(TestConstants.WebApiURL + "/api/v1/absencedocument/absence_documents?absenceId=" + absenceId.ToString(), HttpMethod.Get, null, null, "message", headerParams);
            RestServiceCallResponse responseGetAbsenceDocument = await client.CallRestServiceAsync<PagedResultDto<AbsenteeDocumentDTO>>(requestParameterGetAbsenceDocument);
            IPagedResult<AbsenteeDocumentDTO> absenceDocuments = (IPagedResult<AbsenteeDocumentDTO>)responseGetAbsenceDocument.ResultObject;

            DataSourceResult result = await absenceDocuments.Items.ToDataSourceResultAsync(request);
            return Json(result);
        }

        /// <summary>
        /// Deletes one document by its id with an HTTP DELETE. Success returns empty content to the
        /// calling script, and failure redirects to the document page with an error.
        /// </summary>
        [HttpPost]
        public async Task<IActionResult> DeleteAbsenceDocument(int id)
        {
            try
            {
                var testUtils = new WebApiTestUtils();
                var headerParams = testUtils.GetAuthenticationHeaderParams(HttpContext.Session);
                RestRequestParameter requestParameter = new RestRequestParameter(TestConstants.WebApiURL + "/api/v1/absencedocument/" + id.ToString(), HttpMethod.Delete, null, null, "message", headerParams);
                // A delete the service rejects, or an exception, leads to the failure path.
                RestServiceCallResponse response = await client.CallRestServiceAsync<PagedResultDto<AbsenteeDocumentDTO>>(requestParameter);
                if (!response.HasSucceeded)
                {
                    AddErrorNotification(_localizer.Get("OperationFailed"));
                    return RedirectToAction("AbsenceDocument", "AbsenceDocument");
                }
                AddSuccessNotification(_localizer.Get("OperationSuccessful"));
                return Content("");

            }
            catch (Exception)
            {
                AddErrorNotification(_localizer.Get("OperationFailed"));
                return RedirectToAction("AbsenceDocument", "AbsenceDocument");
            }

            
            
        }

        /// <summary>
        /// Asks the API for the rendered absence form of the given absence, passing the enum's name
        /// as the contentType query value.
        /// </summary>
        public async Task<IActionResult> PrintReport(int id, ReportContentTypeEnum contentType)
        {
            var testUtils = new WebApiTestUtils();
            var headerParams = testUtils.GetAuthenticationHeaderParams(HttpContext.Session);
            RestRequestParameter requestParameterGetAbsenceDocument = new RestRequestParameter(TestConstants.WebApiURL + "/api/v1/absencedocument/absence_document_form?absenceId=" + id.ToString()+"&contentType="+contentType.ToString(), HttpMethod.Get, null, null, "message", headerParams);
            RestServiceCallResponse responseGetAbsenceDocumentForm = await client.CallRestServiceAsync<AbsenteeDocumentFormDTO>(requestParameterGetAbsenceDocument);
            AbsenteeDocumentFormDTO document = (AbsenteeDocumentFormDTO)responseGetAbsenceDocumentForm.ResultObject;
            // The service signals problems either through the Error field or by returning no
            // result, and either case sends the user to the leave list with an error.
            if (document != null && document.Error == null)
            {
                // The response is cleared before the service-supplied header is added, so earlier
                // output does not mix with the file. The header's name and value both come from
                // the service.
                Response.Clear();
                Response.Headers.Add(document.HeaderName,document.HeaderValue);
                return File(document.Content, document.ContentType);
            }
            else
            {
                AddErrorNotification(_localizer.Get("OperationFailed"));
                return RedirectToAction("List", "Leave");
            }
            
        }

    }

}
