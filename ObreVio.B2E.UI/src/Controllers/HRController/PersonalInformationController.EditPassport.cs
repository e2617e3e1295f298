/*
 * Lets the current employee view and change a profile photo through the Web API's b2e_photo
 * endpoint. The GET action fetches the record and renders it. The POST action checks the submitted
 * record, sends it to the same endpoint as JSON and returns the outcome as JSON. Both actions
 * build authentication headers from the session and call the shared `client`.
 */
using Kendo.Mvc;
using Kendo.Mvc.UI;
using Kendo.Mvc.Extensions;
using ObreVio.Services.Client;
using ObreVio.Objects;
using ObreVio.Objects.Domain;
using ObreVio.Objects.Domain.B2E;
using ObreVio.Objects.Domain.Employee;
using Microsoft.AspNetCore.Mvc;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Authorization;
using ObreVio.B2E.UI.Extensions;
using ObreVio.Objects.Attributes;
using ObreVio.B2E.UI.Models;
using Microsoft.Extensions.Logging;
using Newtonsoft.Json;

namespace ObreVio.B2E.UI.Controllers.HRController
{
    public partial class PersonalInformationController : LHrController
    {
        #region VIEW


        #endregion

        #region POST


        [HttpGet]
        public async Task<IActionResult> EditPassport()
        {
            try
            {
                WebApiTestUtils test = new WebApiTestUtils();
                // The headers come from the current session, so the API call runs as the signed-in
                // user.
                Dictionary<string, List<string>> headers = test.GetAuthenticationHeaderParams(HttpContext.Session);
                RestRequestParameter request = new RestRequestParameter($"{TestConstants.WebApiURL}/api/v1/employees/b2e_photo", HttpMethod.Get, null, null, "message", headers);
                RestServiceCallResponse response = await client.CallRestServiceAsync<EmployeeProfilePhotoDTO>(request);
                // ResultObject can be null, for example when the call fails, so the next two lines
                // swap in an empty DTO and an empty photo string, letting the view read
                // ProfilePhoto without a null check.
                EmployeeProfilePhotoDTO dto = (EmployeeProfilePhotoDTO)response.ResultObject;
                dto = dto ?? new EmployeeProfilePhotoDTO();
                dto.ProfilePhoto = dto.ProfilePhoto ?? string.Empty;

                return View(dto);
            }
            catch (Exception exc)
            {
                throw exc;
            }
        }

        [HttpPost]
        [Authorize(Policy = "B2EEmployeePhoto")]
        public async Task<IActionResult> EditPassport(EmployeeProfilePhotoDTO dto)
        {
            try
            {
                // A null DTO, an empty photo or an EmployeeId of 0 returns a redirect rather than
                // the JSON model, so the client must handle both kinds of response.
                if (dto == null || string.IsNullOrEmpty(dto.ProfilePhoto) || dto.EmployeeId == 0)
                {
                    return RedirectToAction("EditPersonalInfo", "PersonalInformation");
                }

                WebApiTestUtils test = new WebApiTestUtils();
                Dictionary<string, List<string>> headers = test.GetAuthenticationHeaderParams(HttpContext.Session);

                string jsonBytes = await Task.Run(() =>
                {
                    return JsonConvert.SerializeObject(dto);
                });
                string jsonString = jsonBytes;
                // The body is sent as UTF-8 JSON.
                StringContent content = new StringContent(jsonString, System.Text.Encoding.UTF8, "application/json");
                RestRequestParameter request = new RestRequestParameter($"{TestConstants.WebApiURL}/api/v1/employees/b2e_photo", HttpMethod.Post, null, content, "message", headers);

                // Only HasSucceeded and Error are read from the response; no result object is
                // used.
                RestServiceCallResponse response = await client.CallRestServiceAsync<StatusCodeResult>(request);

                AjaxResponseModel responseModel = new AjaxResponseModel();
                if (response.HasSucceeded)
                {
                    responseModel.IsSuccessful = true;
                    responseModel.Message = _localizer.Get("OperationSuccessful");
                }
                else
                {
                    // When Error is null, the message is the localized text followed by a bare
                    // newline, and IsSuccessful is left unset.
                    responseModel.Message = _localizer.Get("ErrorDuringOperation") + "\n" + response.Error?.Message;
                }

                return Json(responseModel);
            }
            catch (Exception exc)
            {
                throw exc;
            }
        }

        #endregion
    }
}
