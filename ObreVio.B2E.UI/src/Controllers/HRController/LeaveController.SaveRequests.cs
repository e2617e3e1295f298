/*
 * Controller actions for leave and absence requests, each sending a REST call to the web API with
 * authentication headers built from the current session and handling the typed result. The absence
 * type list is fetched and optionally filtered by text, then returned as JSON. The three save
 * actions serialize the posted DTO to a JSON body, post it, and then either add a success
 * notification or an error notification before redirecting to Leave/List. One branch returns JSON
 * instead of redirecting. The team action loads filter data from the API and renders a view with
 * it.
 */
using ObreVio.Service.Client;
using ObreVio.Services.Client;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using ObreVio.B2E.UI;
using ObreVio.B2E.UI.Models;
using ObreVio.Objects;
using ObreVio.Objects.Domain;
using ObreVio.Objects.Domain.Absentee;
using ObreVio.Objects.Attributes;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;

using Newtonsoft.Json;
using System.Text;
using System.Threading.Tasks;
using System.Net.Http;
using System.Net;

namespace ObreVio.B2E.UI.Controllers.HRController
{
    public partial class LeaveController : LHrController
    {
        #region Izinlerim
        [HttpPost]
        public async Task<JsonResult> ListAjaxMobile(string text=null)
        {
            // Headers come from the session on each call, so every API request here runs as the
            // signed-in user.
            WebApiTestUtils utils = new WebApiTestUtils();
            var headers = utils.GetAuthenticationHeaderParams(HttpContext.Session);

            // A GET with no body; the list is requested unfiltered and any filtering happens
            // locally below.
            RestRequestParameter requestParameter = new RestRequestParameter(TestConstants.WebApiURL + "/api/v1/absence_types/absence_type_list",
                                                                             HttpMethod.Get, null, null, "message", headers);
            RestServiceCallResponse response = await client.CallRestServiceAsync<List<AbsenceTypeDTO>>(requestParameter);

            List<AbsenceTypeDTO> records = new List<AbsenceTypeDTO>();

            // A failed call with a null ResultObject gives an empty list.
            foreach (AbsenceTypeDTO item in (List<AbsenceTypeDTO>)response.ResultObject ?? new List<AbsenceTypeDTO>())
            {
                records.Add(item);
            }


            // Null or empty text skips the filter, so the full list is returned.
            if (!string.IsNullOrEmpty(text))
            {
                // Matches the translation stored under the current culture's two-letter language
                // name; a record without one (or without translations) is matched by its own name.
                CultureInfo currentCulture = CultureInfo.CurrentCulture;
                // Lowercasing both sides makes the match case-insensitive; for example, text "ANN"
                // matches a translated name "Annual".
                records = records.Where(x => (x.Translations?.FirstOrDefault(t => t.LanguageId == currentCulture.TwoLetterISOLanguageName)?
                                                          .AbsenceTypeName ?? x.Name).ToLower().Contains(text.ToLower())).ToList();
            }


    
            // The filtered records are serialized as a JSON array; a failed call yields an empty
            // array rather than an error.
            return Json(records);
        }

        #endregion


        [HttpPost]
        public async Task<IActionResult> Save(LeaveDTO dto)
        {
            // A request with any hours or minutes is sent with Duration 0; for example,
            // RequestedHours 2 and Duration 1 posts Duration 0 with 2 hours.
            if (dto.RequestedHours > 0 || dto.RequestedMinute > 0)
            {
                dto.Duration = 0;
            }

            var headers = (new WebApiTestUtils()).GetAuthenticationHeaderParams(HttpContext.Session);


            // The DTO is serialized on a thread-pool task and sent as a UTF-8 JSON body.
            var stringContent = new StringContent(await Task.Run(() => JsonConvert.SerializeObject(dto)), Encoding.UTF8,
                                                  "application/json");

            RestRequestParameter parameter = new RestRequestParameter(
                                                                      TestConstants.WebApiURL + "/api/v1/leaves",
                                                                      HttpMethod.Post, null, stringContent
                                                                      , "message", headers);
            // The result is typed as StatusCodeResult; only the status and success flag are read
            // afterwards.
            RestServiceCallResponse restCallResponse = await client.CallRestServiceAsync<StatusCodeResult>(parameter);

            ViewBag.SelectedTabIndex = 0;

            // Success needs both the success flag and HTTP 201 Created; any other status, such as
            // 200, takes the error path.
            if (restCallResponse.HasSucceeded &&
                restCallResponse.ResponseHttpStatus == HttpStatusCode.Created)
            {
                AddSuccessNotification(_localizer.Get("OperationSuccessful"));
                return RedirectToAction("List", "Leave");

            }

            // The API error text is appended directly to the localized message with no separator;
            // a null Error leaves only the localized text.
            AddErrorNotification(_localizer.Get("ErrorOnAbsenceRequest") + restCallResponse.Error?.Message);
            return RedirectToAction("List", "Leave");
        }

        [HttpPost]
        public async Task<IActionResult> SaveRequestOrPlan(LeaveWithOtherParamsDTO dto, bool addDocument = false)
        {
            // A TypeId of 0 is replaced with 1 before posting.
            if (dto.TypeId == 0)
            {
                dto.TypeId = 1;
            }

            // This applies the same rule as Save, but to the nested LeaveDTO.
            if (dto.LeaveDTO.RequestedHours > 0 || dto.LeaveDTO.RequestedMinute > 0)
            {
                dto.LeaveDTO.Duration = 0;
            }

            var headers = (new WebApiTestUtils()).GetAuthenticationHeaderParams(HttpContext.Session);


            var stringContent = new StringContent(await Task.Run(() => JsonConvert.SerializeObject(dto)), Encoding.UTF8,
                                                  "application/json");

            RestRequestParameter parameter = new RestRequestParameter(
                                                                      TestConstants.WebApiURL + "/api/v1/leaves/add_request_or_plan",
                                                                      HttpMethod.Post, null, stringContent
                                                                      , "message", headers);
            // The API is expected to return the new leave id as an int.
            RestServiceCallResponse restCallResponse = await client.CallRestServiceAsync<int>(parameter);

            ViewBag.SelectedTabIndex = 0;
            int leaveId = 0;
            // leaveId stays 0 when no result object comes back; later steps use 0 to mean there is
            // no id.
            if (restCallResponse.ResultObject != null)
            {
                leaveId = (int)restCallResponse.ResultObject;
            }

            if (restCallResponse.HasSucceeded &&
                restCallResponse.ResponseHttpStatus == HttpStatusCode.Created)
            {
                // The id goes into TempData only when it is nonzero and the automatic print
                // setting is exactly "Request"; TempData carries it across the redirect to List.
                if (leaveId != 0 && SettingsHelper.Instance.AbsenceFormAutomaticPrint == "Request")
                {
                    TempData["PrintDocumentAbsenteeId"] = leaveId;
                }

                // With addDocument set, the caller gets JSON holding the new id and a title
                // instead of a redirect. No success notification is added on this path.
                if (addDocument)
                {
                    // Each date is formatted as dd.MM.yyyy; a null date contributes an empty
                    // string, so a missing return date leaves the title ending in " - ".
                    string title = dto.LeaveDTO.BeginDate?.ToString("dd.MM.yyyy") + " - " +
                                   dto.LeaveDTO.BackToWorkDate?.ToString("dd.MM.yyyy");

                    AjaxResponseModel model = new AjaxResponseModel
                    {
                        Message = _localizer.Get("OperationSuccessful"),
                        IsSuccessful = true,
                        CustomInfoModel = new CustomInfoModel()
                    };
                    model.CustomInfoModel.Data.Add("leaveId", leaveId.ToString());
                    model.CustomInfoModel.Data.Add("title", title);
                    return Json(model);
                }
                AddSuccessNotification(_localizer.Get("OperationSuccessful"));
                return RedirectToAction("List", "Leave");
            }

            AddErrorNotification(_localizer.Get("ErrorOnAbsenceRequest") + restCallResponse.Error?.Message);
            return RedirectToAction("List", "Leave");
        }



        [HttpPost]
        public async Task<IActionResult> MapLeaveRequestFromAbsentee(LeaveDTO absenteeRequest, int absenteePlanId)
        {
            var headers = (new WebApiTestUtils()).GetAuthenticationHeaderParams(HttpContext.Session);

            // The temporary absence type id and Duration are copied into AbsenceTypeId and
            // RequestedDays before serializing, so the posted body carries them in those fields.
            absenteeRequest.AbsenceTypeId = absenteeRequest.AbsenceTypeIdTemp;
            absenteeRequest.RequestedDays = absenteeRequest.Duration;


            var stringContent = new StringContent(await Task.Run(() => JsonConvert.SerializeObject(absenteeRequest)), Encoding.UTF8,
                                                  "application/json");

            RestRequestParameter parameter = new RestRequestParameter(
                                                                      TestConstants.WebApiURL + "/api/v1/leaves/add_absentee_request_from_absentee_plan/" + absenteePlanId,
                                                                      HttpMethod.Post, null, stringContent
                                                                      , "message", headers);
            RestServiceCallResponse restCallResponse = await client.CallRestServiceAsync<StatusCodeResult>(parameter);

            // As in Save, only HTTP 201 Created together with a succeeded call counts as success.
            if (restCallResponse.HasSucceeded &&
                restCallResponse.ResponseHttpStatus == HttpStatusCode.Created)
            {
                AddSuccessNotification(_localizer.Get("OperationSuccessful"));
                return RedirectToAction("List", "Leave");

            }

            // This error prefix is a fixed string rather than a localizer lookup; the API error
            // text is appended to it directly.
            AddErrorNotification("Planı izne dönüştürürken hata oluştu." + restCallResponse.Error?.Message);
            return RedirectToAction("List", "Leave");
        }



        #region Tasks

        [HttpPost]
        public async Task<IActionResult> AddAbsenteeForMyTeam()
        {
            // A fresh root model is created; only its filter data is filled here.
            LeaveAddForMyTeamRootDTO dtoRoot = new LeaveAddForMyTeamRootDTO();

            WebApiTestUtils utils = new WebApiTestUtils();
            var headers = utils.GetAuthenticationHeaderParams(HttpContext.Session);

            RestRequestParameter requestParameter = new RestRequestParameter(TestConstants.WebApiURL + "/api/v1/leaves/myteam_absentee_request_filter_data",
                                                                             HttpMethod.Get, null, null, "message", headers);
            RestServiceCallResponse response = await client.CallRestServiceAsync<MyTeamAbsenteeRequestFilterDTO>(requestParameter);

            // A failed call with a null ResultObject leaves the filter property null, and the view
            // is still rendered with it.
            dtoRoot.MyTeamAbsenteeRequestFilter = (MyTeamAbsenteeRequestFilterDTO)response.ResultObject;

            return View(dtoRoot);
        }



        #endregion

    }
}
