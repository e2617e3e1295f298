/*
 * Serves a survey to a signed-in HR user and sends the answers to the web API. List decodes the
 * two encrypted ids, loads the form from the API and renders it. SaveSurveyTest and
 * CompleteSurveyTest post the form as JSON and return an AJAX result. SurveyExternalEval turns an
 * external sid into a survey id and redirects to List. Every API call carries authentication
 * headers built from the current session, and all calls share the one RestServiceClient created in
 * the constructor.
 */
using ObreVio.Lib.Helpers.General;
using ObreVio.Services.Client;
using ObreVio.B2E.UI.CustomLocalizationServices;
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using ObreVio.Objects.Domain.SurveyTest;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Mvc;
using Microsoft.Extensions.Logging;
using ObreVio.B2E.UI.Models;
using ObreVio.Resources;
using Newtonsoft.Json;

namespace ObreVio.B2E.UI.Controllers.HRController
{
    [Authorize]
    public class SurveyTestController : LHrController
    {
        public SurveyTestController(IControllerLocalizerService localizer, IHostingEnvironment hostingEnvironment, ILogger<SurveyTestController> logger) : base(logger)
        {
            // Each controller instance builds its own REST client, which every action below uses
            // for its web API calls.
            client = new RestServiceClient();
            _localizer = localizer;
            _hostingEnvironment = hostingEnvironment;
        }

        public override string PageTitle => (string)_localizer.Get("Survey");
        public override string IconClass => "logo-check-badge";
        /// <summary>
        /// Hides the leave and suggestion buttons that the base controller can show on the page.
        /// </summary>
        public override bool IsAddLeaveButtonEnable => false;
        public override bool IsAddSuggestionButtonEnable => false;

        public async Task<IActionResult> List(string encryptedSurveyTestId, string encryptedAssignmentId)
        {
            // This model is returned on every failure path, so the view gets empty question and
            // answer lists rather than nulls.
            var model = new SurveyTestRootDTO()
            {
                SurveyTestForm = new SurveyTestFormDTO()
                {
                    QuestionList = new List<SurveyTestQuestionDTO>(),
                    PreviousAnswerList = new List<SurveyTestAnswerDTO>()
                }
            };

            string decryptedSurveyTestId;
            string decryptedAssignmentId;
            // If either id fails to decode, the exception is caught below, an error notification
            // is added and the empty model is shown.
            try
            {
                decryptedSurveyTestId = LEncryption.GetAes(encryptedSurveyTestId, false);
                decryptedAssignmentId = LEncryption.GetAes(encryptedAssignmentId, false);
            }
            catch (Exception)
            {
                AddErrorNotification(LLanguageResource.Translate("CouldNotFindRequestedSurvey"));
                return View(model);
            }
            
            var webApiTestUtils = new WebApiTestUtils();
            var authenticationHeaderParams = webApiTestUtils.GetAuthenticationHeaderParams(HttpContext.Session);
            // Each query parameter maps to a list of values; here each one holds a single decoded
            // id.
            var requestParameter = new Dictionary<string, List<string>>
            {
                { "surveyTestId", new List<string> { decryptedSurveyTestId } },
                { "assignmentId", new List<string> { decryptedAssignmentId } }
            };

            RestServiceCallResponse serviceCallResponse = await client.CallRestServiceAsync<SurveyTestFormDTO>(new RestRequestParameter(url: TestConstants.WebApiURL + "/api/v1/survey_test/form", method: HttpMethod.Get, requestParameter: requestParameter, content: null, loggerType: "message", httpRequestHeaders: authenticationHeaderParams));
            // A success with no result object is handled as a failure, so the view never receives
            // a null form.
            if (serviceCallResponse.HasSucceeded && serviceCallResponse.ResultObject != null)
            {
                model.SurveyTestForm = (SurveyTestFormDTO)serviceCallResponse.ResultObject;
            }
            else
            {
                // When Error is null, the notification gets a null message.
                AddErrorNotification(serviceCallResponse.Error?.Message);
            }

            return View(model);
        }
        
        [HttpPost]
        public async Task<JsonResult> SaveSurveyTest(SurveyTestRootDTO model)
        {
            var webApiTestUtils = new WebApiTestUtils();
            var authenticationHeaderParams = webApiTestUtils.GetAuthenticationHeaderParams(HttpContext.Session);

            // Only SurveyTestForm is serialized and posted; the rest of the root model is not
            // sent.
            var json = await Task.Run(() => JsonConvert.SerializeObject(model.SurveyTestForm));
            var content = new StringContent(json, Encoding.UTF8, "application/json");
            
            RestServiceCallResponse serviceCallResponse = await client.CallRestServiceAsync<StatusCodeResult>(new RestRequestParameter(url: TestConstants.WebApiURL + "/api/v1/survey_test/form/save_answers", method: HttpMethod.Post, requestParameter: null, content: content, loggerType: "message", httpRequestHeaders: authenticationHeaderParams));
            // Only the success flag is checked; the response body of the save call is ignored.
            if (serviceCallResponse.HasSucceeded)
            {
                return Json(new AjaxResponseModel
                {
                    IsSuccessful = true,
                    Message = (string)_localizer.Get("YourAnswersSavedPleaseCompleteSurveyBeforeSurveyBroadcastTimeExpires")
                });
            }
            else
            {
                return Json(new AjaxResponseModel
                {
                    IsSuccessful = false,
                    Message = serviceCallResponse.Error?.Message
                });
            }
        }

        /// <summary>
        /// Renders the confirmation view with no model and makes no service call.
        /// </summary>
        public IActionResult ConfirmCompleteSurveyTestPopUp()
        {
            return View();
        }
        
        [HttpPost]
        public async Task<JsonResult> CompleteSurveyTest(SurveyTestRootDTO model)
        {
            var webApiTestUtils = new WebApiTestUtils();
            var authenticationHeaderParams = webApiTestUtils.GetAuthenticationHeaderParams(HttpContext.Session);

            var json = await Task.Run(() => JsonConvert.SerializeObject(model.SurveyTestForm));
            var content = new StringContent(json, Encoding.UTF8, "application/json");
            
            RestServiceCallResponse serviceCallResponse = await client.CallRestServiceAsync<string>(new RestRequestParameter(url: TestConstants.WebApiURL + "/api/v1/survey_test/form/complete", method: HttpMethod.Post, requestParameter: null, content: content, loggerType: "message", httpRequestHeaders: authenticationHeaderParams));
            // IsSuccessful mirrors the service result, and the branches below fill in only one
            // message field.
            var ajaxResponseModel = new AjaxResponseModel
            {
                IsSuccessful = serviceCallResponse.HasSucceeded
            };
            if (serviceCallResponse.HasSucceeded)
            {
                var message = (string)serviceCallResponse.ResultObject;
                // When the API returns an empty string, the client gets the localized thank-you in
                // Message. When it returns text such as a notice, that text goes into InfoMessage
                // and Message stays null.
                if (string.IsNullOrEmpty(message))
                {
                    ajaxResponseModel.Message = (string)_localizer.Get("YourSurveyHasBeenDeliveredThankYouForYourContribution");
                }
                else
                {
                    ajaxResponseModel.InfoMessage = (string)serviceCallResponse.ResultObject;
                }
            }
            else
            {
                ajaxResponseModel.Message = serviceCallResponse.Error?.Message;
            }

            return Json(ajaxResponseModel);
        }

        public async Task<ActionResult> SurveyExternalEval(string sid)
        {
            var decryptedSid = LEncryption.GetAes(sid, false);
            
            var webApiTestUtils = new WebApiTestUtils();
            var authenticationHeaderParams = webApiTestUtils.GetAuthenticationHeaderParams(HttpContext.Session);
            // The sid is sent to the API exactly as it was received.
            var requestParameter = new Dictionary<string, List<string>>
            {
                { "sid", new List<string> { sid } }
            };
            
            RestServiceCallResponse serviceCallResponse = await client.CallRestServiceAsync<int>(new RestRequestParameter(url: TestConstants.WebApiURL + "/api/v1/survey_test/get_surveytestid", method: HttpMethod.Get, requestParameter: requestParameter, content: null, loggerType: "message", httpRequestHeaders: authenticationHeaderParams));
            int surveyTestId;
            // If the call fails or returns no id, the user is redirected to the home page with an
            // error notification.
            if (serviceCallResponse.HasSucceeded && serviceCallResponse.ResultObject != null)
            {
                surveyTestId = (int)serviceCallResponse.ResultObject;
            }
            else
            {
                AddErrorNotification(serviceCallResponse.Error?.Message);
                return RedirectToAction("Default", "Home");
            }

            // Builds the link that List expects. For example, an id of 42 is turned into the
            // string "42" and passed through GetAes with true. The received sid becomes the
            // assignment id unchanged, and List decodes both values again.
            return RedirectToAction("List", "SurveyTest", new
            {
                encryptedSurveyTestId = LEncryption.GetAes(surveyTestId.ToString(), true),
                encryptedAssignmentId = sid
            });
        }
    }
}
