using Kendo.Mvc;
using Kendo.Mvc.UI;
using Kendo.Mvc.Extensions;
using ObreVio.Objects;
using ObreVio.Objects.Domain;
using ObreVio.Services.Client;
using ObreVio.Objects.Domain.B2E;
using ObreVio.Resources.Resources.HR;
using ObreVio.Objects.Domain.Employee;
using ObreVio.Objects.Response.Pagination;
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
using ObreVio.Lib.Utilities;
using ObreVio.B2E.UI.Controllers.AccountController.Filters;
using ObreVio.Lib.Services;
using Newtonsoft.Json;

namespace ObreVio.B2E.UI.Controllers.HRController
{
    [LMenuItemName("PersonalInformation")]
    [Authorize]
    public class PersonalInformationController : LHrController
    {
        #region VIEW

        [HttpGet]
        public async Task<IActionResult> EditPersonalInfo()
        {
            try
            {
                // Each section is loaded one after another; the flag ShowPersonalInfoOnB2E travels
                // with the model so the view can hide the details.
                PersonalInformationRootDTO model = new PersonalInformationRootDTO
                {
                    EmployeeId = HttpContext.Session.GetLogonHRDetail().EmployeeId,
                    ShowPersonalInfoOnB2E = SettingsHelper.Instance.ShowPersonalInfoOnB2E,
                    EmployeeProfileCard = await GetEmployeeProfileCardAsync(),
                    EmployeePosition = await GetEmployeePositionAsync(),
                    IdentityRoot = await GetIdentityRootAsync(),
                    CommunicationRoot = await GetCommunicationRootAsync(),
                    ForeignLanguagesRoot = await GetForeignLanguagesRootAsync(),
                    BankAccountsRoot = await GetBankAccountsRootAsync(),
                    BodySizesRoot = await GetBodySizesRootAsync(),
                    StudyRoot = await GetStudyRootAsync()
                };

                return View(model);
            }
            catch (Exception exc)
            {
                throw exc;
            }
        }

        #endregion

        #region POST

        [HttpPost]
        public async Task<IActionResult> EditPersonalInfo(PersonalInformationRootDTO model)
        {
            try
            {
                // A post that does not bind to a model goes back to the edit page without saving
                // or mailing anything.
                if (model == null)
                {
                    return RedirectToAction("EditPersonalInfo", "PersonalInformation");
                }

                IList<RestServiceCallResponse> responses = new List<RestServiceCallResponse>();

                // The employee id always comes from the logged-on session, never from the posted
                // form, so a user can only save their own sections.
                model.IdentityRoot.EmployeeId = HttpContext.Session.GetLogonHRDetail().EmployeeId;
                responses.Add(await SaveOrUpdateIdentityAsync(model.IdentityRoot));

                model.CommunicationRoot.EmployeeId = HttpContext.Session.GetLogonHRDetail().EmployeeId;
                responses.Add(await SaveOrUpdateCommunicationAsync(model.CommunicationRoot));

                // Only identity and communication are always saved; every other section is saved
                // only when its company setting enables it on B2E, so a hidden section is never
                // written from posted data.
                if (SettingsHelper.Instance.ShowForeignLanguageOnB2E)
                {
                    model.ForeignLanguagesRoot.EmployeeId = HttpContext.Session.GetLogonHRDetail().EmployeeId;
                    responses.Add(await SaveOrUpdateForeignLanguageAsync(model.ForeignLanguagesRoot));
                }

                // A visible bank account count of zero or less means the bank section is not shown
                // and is not saved.
                if (SettingsHelper.Instance.B2EVisibleBankAccountCount > 0)
                {
                    model.BankAccountsRoot.EmployeeId = HttpContext.Session.GetLogonHRDetail().EmployeeId;
                    responses.Add(await SaveOrUpdateBankAccountAsync(model.BankAccountsRoot));
                }

                if (SettingsHelper.Instance.ShowBodySizesOnB2E)
                {
                    model.BodySizesRoot.EmployeeId = HttpContext.Session.GetLogonHRDetail().EmployeeId;
                    responses.Add(await SaveOrUpdateBodySizesAsync(model.BodySizesRoot));
                }

                if (SettingsHelper.Instance.ShowStudyOnB2E)
                {
                    model.StudyRoot.EmployeeId = HttpContext.Session.GetLogonHRDetail().EmployeeId;
                    responses.Add(await SaveOrUpdateStudyAsync(model.StudyRoot));
                }

                // The change mail is sent whatever the outcome of the saves above.
                SendChangeMailAsync();

                // Sections are saved one after another and a failure does not stop the later ones,
                // so some sections may be saved while others fail.
                IEnumerable<RestServiceCallResponse> failedResponses = responses.Where(i => !i.HasSucceeded);
                if (failedResponses.Any())
                {
                    // Only the first failed response's error message is shown, even when several
                    // sections fail.
                    this.AddErrorNotification(_localizer.Get("ErrorDuringOperation") + failedResponses.First().Error?.Message);
                }
                else
                {
                    this.AddSuccessNotification(_localizer.Get("OperationSuccessful"));
                }

                // Redirecting after the post lets the notification show on a fresh GET of the edit
                // page.
                return RedirectToAction("EditPersonalInfo", "PersonalInformation");
            }
            catch (Exception exc)
            {
                throw exc;
            }
        }

        [HttpGet]
        public async Task<IActionResult> EditPassport()
        {
            try
            {
                WebApiTestUtils test = new WebApiTestUtils();
                Dictionary<string, List<string>> headers = test.GetAuthenticationHeaderParams(HttpContext.Session);
                RestRequestParameter request = new RestRequestParameter($"{TestConstants.WebApiURL}/api/v1/employees/b2e_photo", HttpMethod.Get, null, null, "message", headers);
                RestServiceCallResponse response = await client.CallRestServiceAsync<EmployeeProfilePhotoDTO>(request);
                EmployeeProfilePhotoDTO dto = (EmployeeProfilePhotoDTO)response.ResultObject;
                // A missing result becomes an empty DTO, and a null photo becomes an empty string,
                // so the view always gets a non-null model and photo.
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
                // A missing photo or an employee id of zero sends the user back to the personal
                // info page instead of returning a JSON result.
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
                StringContent content = new StringContent(jsonString, System.Text.Encoding.UTF8, "application/json");
                RestRequestParameter request = new RestRequestParameter($"{TestConstants.WebApiURL}/api/v1/employees/b2e_photo", HttpMethod.Post, null, content, "message", headers);

                RestServiceCallResponse response = await client.CallRestServiceAsync<StatusCodeResult>(request);

                AjaxResponseModel responseModel = new AjaxResponseModel();
                if (response.HasSucceeded)
                {
                    responseModel.IsSuccessful = true;
                    responseModel.Message = _localizer.Get("OperationSuccessful");
                }
                else
                {
                    // On failure IsSuccessful keeps its default, and the service error message
                    // goes on its own line below the localized text.
                    responseModel.Message = _localizer.Get("ErrorDuringOperation") + "\n" + response.Error?.Message;
                }

                // This action returns JSON, unlike the redirect in the guard above, so the caller
                // handles the result message itself.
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
