/*
 * Controller actions that back Kendo grids and the driver's license and document forms by passing
 * each request on to a REST web API. Every action that calls the API first builds authentication
 * headers from the current session with WebApiTestUtils. It then calls client.CallRestServiceAsync
 * with a URL rooted at TestConstants.WebApiURL and casts ResultObject to the expected DTO. The
 * underscore-prefixed grid actions return DataSourceResult JSON, GET form actions return a view
 * with a model, and POST actions send the model as JSON and report the outcome through
 * AjaxResponseModel. SaveTemp writes an uploaded file into the system temp folder and returns its
 * names as JSON.
 */
using Kendo.Mvc.Extensions;
using Kendo.Mvc.UI;
using ObreVio.Services.Client;
using ObreVio.B2E.UI.Models;
using ObreVio.Objects.Domain.Base;
using ObreVio.Objects.Domain.B2E;
using ObreVio.Objects.Domain.Employee;
using ObreVio.Objects.Domain.Organization;
using ObreVio.Objects.UI;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.Rendering;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.Options;
using Microsoft.Extensions.Primitives;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using NPOI.HSSF.Util;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Security.Claims;
using System.Text;
using System.Threading.Tasks;
using ObreVio.Objects.Attributes;

using CompetenceDTO = ObreVio.Objects.Domain.Organization.CompetenceDTO;

namespace ObreVio.B2E.UI.Controllers.HRController
{
	public partial class PersonalInformationController : LHrController
    {
        #region GetPositionInformation

        public async Task<IActionResult> _GetPositionInformation([DataSourceRequest]DataSourceRequest request, string positionCode)
        {
            WebApiTestUtils webApiTestUtils = new WebApiTestUtils();
            // The headers are rebuilt from HttpContext.Session on every call, and nothing is
            // cached between actions, so each action depends on the session state at the moment it
            // runs.
            var AuthenticationHeaderParams = webApiTestUtils.GetAuthenticationHeaderParams(HttpContext.Session);
            // No paging parameters are sent here, so the API returns the full list for the
            // position code and all grid paging happens in memory below.
            var serviceResult = await client.CallRestServiceAsync<PagedResultDto<PositionCompetenceDTO>>(new RestRequestParameter($"{TestConstants.WebApiURL}/api/v1/positionInformation/positionInformationList?code=" + positionCode, HttpMethod.Get, null, null, "message", AuthenticationHeaderParams));
            var result = (IPagedResult<PositionCompetenceDTO>)serviceResult.ResultObject;

            // Kendo applies the grid request's paging, sorting, filtering and grouping to the
            // items in memory. For example, 30 items with page size 10 and page 2 give items 11 to
            // 20 with Total 30.
            var dsResult = await result.Items.ToDataSourceResultAsync(request);

            return Json(dsResult);
        }

        #endregion

        #region GetEmployeeCompetence

        public async Task<IActionResult> _GetEmployeeCompetence([DataSourceRequest]DataSourceRequest request, string filter)
        {
            WebApiTestUtils webApiTestUtils = new WebApiTestUtils();
            var AuthenticationHeaderParams = webApiTestUtils.GetAuthenticationHeaderParams(HttpContext.Session);
            // The grid request and the filter string go through SetParametersWithPaging as the
            // request parameters, so this endpoint receives the paging information.
            var serviceResult = await client.CallRestServiceAsync<PagedResultDto<EmployeeCompetenceDTO>>(new RestRequestParameter($"{TestConstants.WebApiURL}/api/v1/employees/employee_competence", HttpMethod.Get, SetParametersWithPaging(request, null, filter), null, "message", AuthenticationHeaderParams));
            var result = (IPagedResult<EmployeeCompetenceDTO>)serviceResult.ResultObject;

            // Because the API has already received the paging information, the converter builds
            // the grid result from the paged result instead of paging Items in memory as
            // _GetPositionInformation does.
            var dsResult = _pagedResultToDataSourceResultConverter.ConvertToDataSourceResult(result, request);

            return Json(dsResult);
        }

        #endregion

        #region ViewCompetence

        /// <summary>
        /// Beceri Görüntüleme
        /// </summary>
        /// <param name="code"></param>
        /// <returns></returns>
        public async Task<IActionResult> ViewCompetence(string code)
        {
            WebApiTestUtils webApiTestUtils = new WebApiTestUtils();
            var AuthenticationHeaderParams = webApiTestUtils.GetAuthenticationHeaderParams(HttpContext.Session);
            // The competence code is inserted as a path segment, and the returned DTO becomes the
            // view model.
            var serviceResult = await client.CallRestServiceAsync<CompetenceDTO>(new RestRequestParameter($"{TestConstants.WebApiURL}/api/v1/employees/competence/{code}", HttpMethod.Get, null, null, "message", AuthenticationHeaderParams));

            var competence = (CompetenceDTO)serviceResult.ResultObject;

            return View(competence);
        }

        #endregion

        #region GetDocument

        public async Task<IActionResult> _GetDocument([DataSourceRequest]DataSourceRequest request, string filter)
        {
            WebApiTestUtils webApiTestUtils = new WebApiTestUtils();
            var AuthenticationHeaderParams = webApiTestUtils.GetAuthenticationHeaderParams(HttpContext.Session);

            // This follows the same pattern as _GetEmployeeCompetence: the paging and filter
            // parameters go to the API, and the converter shapes its reply for the grid.
            var serviceResult = await client.CallRestServiceAsync<PagedResultDto<EmployeeDocumentDTO>>(new RestRequestParameter($"{TestConstants.WebApiURL}/api/v1/employeeDocument/List", HttpMethod.Get, SetParametersWithPaging(request, null, filter), null, "message", AuthenticationHeaderParams));
            var result = (IPagedResult<EmployeeDocumentDTO>)serviceResult.ResultObject;

            var dsResult = _pagedResultToDataSourceResultConverter.ConvertToDataSourceResult(result, request);
            return Json(dsResult);
        }
        #endregion

        #region GetDriversLicenses

        /// <summary>
        /// Gets the roots.
        /// </summary>
        /// <param name="request">The request.</param>
        /// <returns>IActionResult.</returns>
        public async Task<IActionResult> _GetDriversLicenses([DataSourceRequest]DataSourceRequest request)
        {
            WebApiTestUtils webApiTestUtils = new WebApiTestUtils();
            var AuthenticationHeaderParams = webApiTestUtils.GetAuthenticationHeaderParams(HttpContext.Session);

            // The roots endpoint returns a plain List rather than a paged result.
            var serviceResult = await client.CallRestServiceAsync<List<B2EDriversLicenseRootDTO>>(new RestRequestParameter($"{TestConstants.WebApiURL}/api/v1/b2edriverslicense/roots", HttpMethod.Get, null, null, "message", AuthenticationHeaderParams));

            var result = (List<B2EDriversLicenseRootDTO>)serviceResult.ResultObject;

            // The grid result is built by hand and the request argument is never applied, so every
            // root is returned in one response. For example, 4 roots give Data with 4 rows and
            // Total 4, whatever page size the grid asked for.
            var dsResult = new DataSourceResult
            {
                Data = result,
                Total = result.Count
            };
            return Json(dsResult);
        }
        #endregion

        #region AddDriversLicense

        /// <summary>
        /// Ehliyet Ekleme
        /// </summary>
        /// <returns></returns>
        public IActionResult AddDriversLicense()
        {
            // An empty DTO lets the add form render with blank fields.
            var model = new B2EDriversLicenseDTO();
            return View(model);
        }

        /// <summary>
        /// Ehliyet Ekleme
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        [HttpPost]
        public async Task<JsonResult> AddDriversLicense(B2EDriversLicenseDTO model)
        {
            var ajaxResponse = new AjaxResponseModel();

            WebApiTestUtils webApiTestUtils = new WebApiTestUtils();
            var AuthenticationHeaderParams = webApiTestUtils.GetAuthenticationHeaderParams(HttpContext.Session);

            // Task.Run moves serialization to the thread pool, and the JSON it produces is the
            // same as a direct call would give.
            var json = await Task.Run(() =>
                                      JsonConvert.SerializeObject(model));

            // Set request parameters
            var content = new StringContent(json, Encoding.UTF8, "application/json");

            // Application save
            // Call Rest API Service
            var serviceResult = await client.CallRestServiceAsync<StatusCodeResult>(
                 new RestRequestParameter($"{TestConstants.WebApiURL}/api/v1/b2edriverslicense/temps/save", HttpMethod.Post, null, content, "message", AuthenticationHeaderParams));

            // On success the response is marked successful and given the localized
            // "OperationSuccessful" text. Otherwise IsSuccessful is not set here and Message takes
            // the service error text, which is null when Error is null.
            if (serviceResult.HasSucceeded)
            {
                ajaxResponse.IsSuccessful = true;
                ajaxResponse.Message = (string)_localizer.Get("OperationSuccessful");
            }
            else
            {
                ajaxResponse.Message = serviceResult.Error?.Message;
            }

            // The action always returns JSON with the default status, even on failure, so the
            // caller must read IsSuccessful instead of the HTTP status.
            return Json(ajaxResponse);
        }

        #endregion

        #region EditDriversLicense

        /// <summary>
        /// Ehliyet Düzenleme
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public async Task<IActionResult> EditDriversLicense(int id)
        {
            // The model is created first so that a failed fetch still renders the view with an
            // empty DTO instead of a null model.
            var model = new B2EDriversLicenseDTO();
            WebApiTestUtils webApiTestUtils = new WebApiTestUtils();
            var AuthenticationHeaderParams = webApiTestUtils.GetAuthenticationHeaderParams(HttpContext.Session);

            // Call Rest API Service
            var serviceResult = await client.CallRestServiceAsync<B2EDriversLicenseDTO>(
            new RestRequestParameter($"{TestConstants.WebApiURL}/api/v1/b2edriverslicense/temps/{id}", HttpMethod.Get, null, null, "message", AuthenticationHeaderParams));

            if (serviceResult.HasSucceeded)
            {
                // The record is read from the temps endpoint by id, and the same endpoint family
                // receives the update posted by the POST overload.
                model = (B2EDriversLicenseDTO)serviceResult.ResultObject;
            }
            return View(model);
        }

        /// <summary>
        /// Ehliyet Düzenleme
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        [HttpPost]
        public async Task<JsonResult> EditDriversLicense(B2EDriversLicenseDTO model)
        {
            // This has the same flow as the AddDriversLicense POST; only the target URL differs,
            // temps/update instead of temps/save.
            var ajaxResponse = new AjaxResponseModel();

            WebApiTestUtils webApiTestUtils = new WebApiTestUtils();
            var AuthenticationHeaderParams = webApiTestUtils.GetAuthenticationHeaderParams(HttpContext.Session);

            var json = await Task.Run(() =>
                                      JsonConvert.SerializeObject(model));

            // Set request parameters
            var content = new StringContent(json, Encoding.UTF8, "application/json");

            // Application save
            // Call Rest API Service
            var serviceResult = await client.CallRestServiceAsync<StatusCodeResult>(
                 new RestRequestParameter($"{TestConstants.WebApiURL}/api/v1/b2edriverslicense/temps/update", HttpMethod.Post, null, content, "message", AuthenticationHeaderParams));

            if (serviceResult.HasSucceeded)
            {
                ajaxResponse.IsSuccessful = true;
                ajaxResponse.Message = (string)_localizer.Get("OperationSuccessful");
            }
            else
            {
                ajaxResponse.Message = serviceResult.Error?.Message;
            }

            return Json(ajaxResponse);
        }

        #endregion


        #region AddDriversLicenseFromReal

        /// <summary>
        /// Ehliyet Ekleme
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public async Task<IActionResult> AddDriversLicenseFromReal(int id)
        {
            // The form is pre-filled from the reals/{id} endpoint, while the POST overload sends
            // the edited model to temps/save_from_real, so data read from one endpoint family is
            // saved through the other.
            var model = new B2EDriversLicenseDTO();
            WebApiTestUtils webApiTestUtils = new WebApiTestUtils();
            var AuthenticationHeaderParams = webApiTestUtils.GetAuthenticationHeaderParams(HttpContext.Session);

            // Call Rest API Service
            var serviceResult = await client.CallRestServiceAsync<B2EDriversLicenseDTO>(
            new RestRequestParameter($"{TestConstants.WebApiURL}/api/v1/b2edriverslicense/reals/{id}", HttpMethod.Get, null, null, "message", AuthenticationHeaderParams));

            // If the call fails, the empty DTO created above is shown instead.
            if (serviceResult.HasSucceeded)
            {
                model = (B2EDriversLicenseDTO)serviceResult.ResultObject;
            }
            return View(model);
        }

        /// <summary>
        /// Ehliyet Ekleme
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        [HttpPost]
        public async Task<JsonResult> AddDriversLicenseFromReal(B2EDriversLicenseDTO model)
        {
            // This has the same flow as the other POST actions in this file, posting to
            // temps/save_from_real.
            var ajaxResponse = new AjaxResponseModel();

            WebApiTestUtils webApiTestUtils = new WebApiTestUtils();
            var AuthenticationHeaderParams = webApiTestUtils.GetAuthenticationHeaderParams(HttpContext.Session);

            var json = await Task.Run(() =>
                                      JsonConvert.SerializeObject(model));

            // Set request parameters
            var content = new StringContent(json, Encoding.UTF8, "application/json");

            // Application save
            // Call Rest API Service
            var serviceResult = await client.CallRestServiceAsync<StatusCodeResult>(
                 new RestRequestParameter($"{TestConstants.WebApiURL}/api/v1/b2edriverslicense/temps/save_from_real", HttpMethod.Post, null, content, "message", AuthenticationHeaderParams));

            if (serviceResult.HasSucceeded)
            {
                ajaxResponse.IsSuccessful = true;
                ajaxResponse.Message = (string)_localizer.Get("OperationSuccessful");
            }
            else
            {
                ajaxResponse.Message = serviceResult.Error?.Message;
            }

            return Json(ajaxResponse);
        }

        #endregion

        #region AddEmployeeDocument

        /// <summary>
        /// Document Ekleme
        /// </summary>
        /// <param name="employeeId"></param>
        /// <returns></returns>
        public IActionResult AddEmployeeDocument(int employeeId)
        {
            // ModelState is cleared because HTML helpers prefer ModelState values over model
            // values. Without it, the bound employeeId from the request could override what the
            // form shows for the new model.
            ModelState.Clear();
            // The employee id is stored in the DTO's Id. Document and its DocumentGroup are
            // created empty so that view expressions reaching into Document.DocumentGroup do not
            // meet null.
            var model = new EmployeeDocumentDTO { Id = employeeId, Document = new DocumentDTO() { DocumentGroup = new DocumentGroupDTO() } };

            return View(model);
        }

        #endregion

        #region DocumentGroupLookUp

        /// <summary>
        /// Gets the document groups.
        /// </summary>
        /// <param name="text">The text.</param>
        /// <returns>IActionResult.</returns>
        public async Task<JsonResult> DocumentGroupLookUp(string text)
        {

            WebApiTestUtils webApiTestUtils = new WebApiTestUtils();
            var AuthenticationHeaderParams = webApiTestUtils.GetAuthenticationHeaderParams(HttpContext.Session);
            // Call Rest API Service
            var serviceResult = await client.CallRestServiceAsync<PagedResultDto<DocumentGroupDTO>>(
                  new RestRequestParameter(
                      $"{TestConstants.WebApiURL}/api/v1/documentGroup/",
                      HttpMethod.Get, null, null, "message", AuthenticationHeaderParams));

            var documentGroupList = new List<DocumentGroupDTO>();
            // The result is cast to the concrete PagedResultDto rather than the interface, and
            // only its Items are copied into the list.
            var result = (PagedResultDto<DocumentGroupDTO>)serviceResult.ResultObject;
            foreach (DocumentGroupDTO item in result.Items)
            {
                documentGroupList.Add(item);
            }

            // A null or empty text returns every group unfiltered.
            if (!String.IsNullOrEmpty(text))
            {
                var culture = CultureInfo.InvariantCulture;
                // Matching is a case-insensitive substring test done by upper-casing both sides
                // with the invariant culture. For example, text "pas" matches a group named
                // "Passport".
                documentGroupList = documentGroupList.Where(p =>
                                        p.Name.ToUpper(culture).Contains(text.ToUpper(culture))).ToList();
            }

            return Json(documentGroupList);

        }

        #endregion

        #region SaveTemp

        /// <summary>
        /// Saves the uploaded file to the temporary folder.
        /// </summary>
        /// <param name="files">The files.</param>
        /// <param name="tempFiles">The temporary files.</param>
        /// <returns>IActionResult.</returns>
        public async Task<IActionResult> SaveTemp(IEnumerable<IFormFile> files, string tempFiles)
        {
            string saveFilePath;
            // When files is null, control falls through to the empty Content result at the end.
            if (files != null)
            {
                // The return inside the loop means only the first file in files is saved and
                // reported.
                foreach (var file in files)
                {
                    // GetTempFileName creates an empty file with a unique name in the temp folder.
                    // Only that name is returned to the caller; the upload itself is not written
                    // to it.
                    string tempFile = Path.GetTempFileName();
                    // GetFileName strips any directory part from the client-supplied name, so the
                    // upload is saved directly in the temp folder under its own file name.
                    var fileName = Path.GetFileName(file.FileName);
                    string tempDir = Path.GetTempPath();
                    saveFilePath = Path.Combine(tempDir, fileName);

                    // FileMode.Create replaces an existing file of the same name in the temp
                    // folder.
                    using (var fileStream = new FileStream(saveFilePath, FileMode.Create))
                    {
                        await file.CopyToAsync(fileStream);
                    }

                    // index is the number of entries already in tempFiles, which must be a JSON
                    // array string or JArray.Parse throws. For example, "[{...},{...}]" gives
                    // index 2.
                    return Json(new
                    {
                        fileName = fileName,
                        tempFile = Path.GetFileName(tempFile),
                        index = JArray.Parse(tempFiles).Count
                    }); // Response
                }
            }

            // This empty response is reached when files is null or contains no items.
            return Content("");
        }

        #endregion

    }
}
