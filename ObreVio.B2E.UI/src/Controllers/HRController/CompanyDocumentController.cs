/*
 * An MVC controller for authorized users that serves common company documents by relaying each
 * request to the web API. Each action builds authentication headers from the current session,
 * calls an endpoint through the shared REST client, and casts the untyped result object to the
 * expected DTO type. _GetDocumentGroups returns the document groups as JSON, and List renders the
 * CompanyDocuments view. Download either streams a file or redirects with an error notification.
 * DownloadSecure parses the id received through its LDecryption parameter and hands it to
 * Download.
 */
#region

using ObreVio.Lib;
using ObreVio.Services.Client;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;
using ObreVio.B2E.UI.CustomLocalizationServices;
using ObreVio.Objects.Attributes;
using ObreVio.Objects.Domain.Base;
using ObreVio.Objects.Domain.Common;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Mvc;
using Microsoft.Extensions.Logging;
using ObreVio.B2E.UI.Models;

#endregion

namespace ObreVio.B2E.UI.Controllers.HRController
{
    [Authorize]
    [LMenuItemName("CommonDocuments")]
    public class CompanyDocumentController : LHrController
    {

        public CompanyDocumentController(IControllerLocalizerService localizer, IHostingEnvironment hostingEnvironment, ILogger<CompanyDocumentController> logger) : base(logger)
        {
            // Each controller instance creates its own RestServiceClient, and every action below
            // uses it.
            client = new RestServiceClient();
            _localizer = localizer;
        }

        public override string PageTitle => (string)_localizer.Get("CommonDocuments");


        public override string IconClass => "logo-common-file-double";


        public async Task<IActionResult> _GetDocumentGroups(bool allCategories = true)
        {
            WebApiTestUtils utils = new WebApiTestUtils();
            Dictionary<string, List<string>> headerParams = utils.GetAuthenticationHeaderParams(HttpContext.Session);
            RestRequestParameter reqPram = new RestRequestParameter(TestConstants.WebApiURL + "/api/v1/common_documents/document_groups", HttpMethod.Get, null, null, "message", headerParams);


            RestServiceCallResponse restServiceResult = await client.CallRestServiceAsync<List<DocumentGroupDTO>>(reqPram);
             List<DocumentGroupDTO> docGroupsList = (List<DocumentGroupDTO>)restServiceResult.ResultObject;
            if (allCategories)
            {
                // The pseudo-group with Code "-1" goes in at index 0, so it comes first in the
                // JSON. Callers that pass allCategories=false get only the groups the API
                // returned.
                DocumentGroupDTO documentGroupAll = new DocumentGroupDTO { Code = "-1", Name = (string)_localizer.Get("AllCategories") };
                docGroupsList.Insert(0, documentGroupAll);
            }
            return Json(docGroupsList);
        }

        public async Task<IActionResult> List()
        {
            WebApiTestUtils utils = new WebApiTestUtils();
            Dictionary<string, List<string>> headerParams = utils.GetAuthenticationHeaderParams(HttpContext.Session);
            RestRequestParameter reqPram = new RestRequestParameter(TestConstants.WebApiURL + "/api/v1/common_documents/documents", HttpMethod.Get, null, null, "message", headerParams);


            RestServiceCallResponse restServiceResult = await client.CallRestServiceAsync<List<CompanyDocumentDTO>>(reqPram);
            return View("CompanyDocuments", (List<CompanyDocumentDTO>)restServiceResult.ResultObject);
        }

        public async Task<IActionResult> Download(int id, string controllerName = "CompanyDocument", string actionName = "List")
        {

            WebApiTestUtils utils = new WebApiTestUtils();
            Dictionary<string, List<string>> headerParams = utils.GetAuthenticationHeaderParams(HttpContext.Session);
            // The numeric id goes into the query string as documentId, so id 42 produces
            // "...document?documentId=42".
            RestRequestParameter reqPram = new RestRequestParameter(TestConstants.WebApiURL + "/api/v1/common_documents/document?documentId=" + id.ToString(), HttpMethod.Get, null, null, "message", headerParams);


            RestServiceCallResponse restServiceResult = await client.CallRestServiceAsync<DocumentDTO>(reqPram);
            DocumentDTO resultDTO = (DocumentDTO)restServiceResult.ResultObject;

            // A null result object, such as when the call yields no document, takes the error path
            // instead of returning a file.
            if (resultDTO != null)
            {
                // The MIME type comes from the document's FileType, and FileName becomes the name
                // the browser saves the download under.
                return File(resultDTO.Content, RenderingOptions.GetMimeTypeByFileExtention(resultDTO.FileType), resultDTO.FileName);
            }
            else
            {

                AddErrorNotification(_localizer.Get("OperationFailed"));
                // The redirect target defaults to CompanyDocument/List. Callers on other pages can
                // pass their own controller and action names to be sent back there on failure.
                return RedirectToAction(actionName, controllerName);
            }
        }
     
        public async Task<IActionResult> DownloadSecure([LDecryption] string id, string controllerName = "CompanyDocument", string actionName = "List")
        {
            // The id must parse as an integer. For example, "42" becomes 42, while non-numeric
            // text makes int.Parse throw before any API call is made.
            return await Download(int.Parse(id), controllerName, actionName);
        }

    }
}
