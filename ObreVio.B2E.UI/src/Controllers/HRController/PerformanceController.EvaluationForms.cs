/*
 * Renders the pages and popups for performance evaluation forms by calling the Web API and turning
 * the responses into view models. Every action reads authentication headers from the session and
 * builds a RestRequestParameter from a URL and optional extra headers. It then calls
 * client.CallRestServiceAsync and casts ResultObject when the call succeeds and returns a body.
 * The three form actions first load the evaluated employee's profile card through
 * GetEvaluatedEmployeeProfileCard, then load the form and copy request-only values onto it. If the
 * form call fails they redirect to an error page. The three popup actions start from an empty
 * model and render it even when the call fails.
 */
using Kendo.Mvc.Extensions;
using Kendo.Mvc.UI;
using ObreVio.Lib.Constants;
using ObreVio.Services.Client;
using ObreVio.Objects.Attributes;
using ObreVio.Objects.Domain;
using ObreVio.Objects.Domain.Common;
using ObreVio.Objects.Domain.Employee;
using ObreVio.Objects.Domain.Performance;
using ObreVio.Objects.Enums;
using ObreVio.Objects.Enums.Performance;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;

namespace ObreVio.B2E.UI.Controllers.HRController
{
    [Authorize]
    public partial class PerformanceController : LHrController
    {

        /// <summary>
        /// Shows a read-only form. evaluatorId, mode and formEdit reach the API as request headers,
        /// not query values, through ToString. With the defaults they are "0", "EmployeeDisplay"
        /// and "False". If evaluatorId binds as null, Nullable.ToString sends an empty string.
        /// </summary>
        public async Task<IActionResult> EvaluationDisplayForm(int interimPeriodEmployeeId, int evaluatedEmployeeId, int? evaluatorId = 0, PerformanceEvaluationFormEnum? mode = PerformanceEvaluationFormEnum.EmployeeDisplay, EvaluatorTypeEnum? evaluatorGroupType = EvaluatorTypeEnum.Self, bool formEdit = false, int returnTabIndex = 0, int returnButtonTabIndex = 0, int selectedInterimPeriodId = 0, string returnUrl = "")
        {
            PerformanceEvaluationRootDTO model = new PerformanceEvaluationRootDTO();

            // The profile card is fetched before the form and is never null, because the helper
            // falls back to a placeholder card. Its call is made even when the form call later
            // fails and the action redirects.
            var employeeProfileCardDTO = await GetEvaluatedEmployeeProfileCard(evaluatedEmployeeId);
            model.EvaluatedEmployeeProfileCard = employeeProfileCardDTO;
            model.ReturnTabIndex = returnTabIndex;
            model.ReturnButtonTabIndex = returnButtonTabIndex;
            model.SelectedInterimPeriodId = selectedInterimPeriodId;

            WebApiTestUtils utility = new WebApiTestUtils();
            Dictionary<string, List<string>> headers = utility.GetAuthenticationHeaderParams(HttpContext.Session);

            // Only these three values go to the API. evaluatorGroupType, returnUrl and the tab
            // indexes stay in this controller and are set on the model afterwards.
            var additionalHeaders = new Dictionary<string, List<string>>
            {
                {"evaluatorId", new List<string>  { evaluatorId.ToString() } },
                {"mode", new List<string>  { mode.ToString() } },
                {"formEdit", new List<string>  { formEdit.ToString() } }
            };

            // The form id is a path segment, so interimPeriodEmployeeId 15 requests
            // .../performance_evaluation_form_for_display/15.
            RestRequestParameter requestEvaluationFormModel = new RestRequestParameter(TestConstants.WebApiURL
                        + "/api/v1/performance/performance_evaluation_form_for_display/" + interimPeriodEmployeeId.ToString(),
                        HttpMethod.Get, additionalHeaders, null, "message", headers);

            var apiCallEvaluationFormResponse = await client.CallRestServiceAsync<PerformanceEvaluationFormDTO>(requestEvaluationFormModel);
            // Both checks are needed. A call that succeeds with an empty body also takes the
            // redirect branch, so the view never receives a null form.
            if (apiCallEvaluationFormResponse.HasSucceeded && apiCallEvaluationFormResponse.ResultObject != null)
            {
                model.PerformanceEvaluationForm = (PerformanceEvaluationFormDTO)apiCallEvaluationFormResponse.ResultObject;
                // These assignments overwrite whatever the API returned in the same properties.
                // The view therefore sees the values from this request, including
                // evaluatorGroupType, which was never sent to the API.
                model.PerformanceEvaluationForm.Mode = mode;
                model.PerformanceEvaluationForm.EvaluatorGroupType = evaluatorGroupType;
                model.PerformanceEvaluationForm.FormEdit = formEdit;
                // ReturnTabIndex is copied onto the form so that the form and the root model
                // agree. ReturnButtonTabIndex and SelectedInterimPeriodId stay only on the root
                // model.
                model.PerformanceEvaluationForm.ReturnTabIndex = model.ReturnTabIndex;
                model.PerformanceEvaluationForm.ReturnUrl = returnUrl;
            }
            else
            {
                // The redirect discards the profile card that was already loaded.
                return RedirectToAction("PerformanceNoDataContent", "Error");
            }

            return View(model);
        }

        /// <summary>
        /// Builds the model the same way as EvaluationDisplayForm but calls the for_evaluation
        /// endpoint. Here mode defaults to EvaluatorCompleteAllEvaluations and there is an extra
        /// lastConfirm flag. evaluatorGroupType has no default, so it binds as null when the
        /// request omits it.
        /// </summary>
        public async Task<IActionResult> EvaluationEvaluateForm(int interimPeriodEmployeeId, int evaluatedEmployeeId, EvaluatorTypeEnum? evaluatorGroupType, int? evaluatorId = 0, PerformanceEvaluationFormEnum? mode = PerformanceEvaluationFormEnum.EvaluatorCompleteAllEvaluations, bool formEdit = false, bool lastConfirm = false, int returnTabIndex = 0, int returnButtonTabIndex = 0, int selectedInterimPeriodId = 0, string returnUrl = "")
        {
            PerformanceEvaluationRootDTO model = new PerformanceEvaluationRootDTO();

            var employeeProfileCardDTO = await GetEvaluatedEmployeeProfileCard(evaluatedEmployeeId);
            model.EvaluatedEmployeeProfileCard = employeeProfileCardDTO;
            model.ReturnTabIndex = returnTabIndex;
            model.ReturnButtonTabIndex = returnButtonTabIndex;
            model.SelectedInterimPeriodId = selectedInterimPeriodId;

            WebApiTestUtils utility = new WebApiTestUtils();
            Dictionary<string, List<string>> headers = utility.GetAuthenticationHeaderParams(HttpContext.Session);

            // lastConfirm is not among these headers. It only affects the model after the response
            // arrives.
            var additionalHeaders = new Dictionary<string, List<string>>
            {
                {"evaluatorId", new List<string>  { evaluatorId.ToString() } },
                {"mode", new List<string>  { mode.ToString() } },
                {"formEdit", new List<string>  { formEdit.ToString() } }
            };

            // The form id is a path segment here too, for example
            // .../performance_evaluation_form_for_evaluation/15 for id 15.
            RestRequestParameter requestEvaluationFormModel = new RestRequestParameter(TestConstants.WebApiURL
                        + "/api/v1/performance/performance_evaluation_form_for_evaluation/" + interimPeriodEmployeeId.ToString(),
                        HttpMethod.Get, additionalHeaders, null, "message", headers);

            var apiCallEvaluationFormResponse = await client.CallRestServiceAsync<PerformanceEvaluationFormDTO>(requestEvaluationFormModel);
            if (apiCallEvaluationFormResponse.HasSucceeded && apiCallEvaluationFormResponse.ResultObject != null)
            {
                model.PerformanceEvaluationForm = (PerformanceEvaluationFormDTO)apiCallEvaluationFormResponse.ResultObject;
                model.PerformanceEvaluationForm.Mode = mode;
                model.PerformanceEvaluationForm.EvaluatorGroupType = evaluatorGroupType;
                model.PerformanceEvaluationForm.FormEdit = formEdit;
                // LastConfirm is set only on the local copy of the form, so the API response
                // cannot decide it.
                model.PerformanceEvaluationForm.LastConfirm = lastConfirm;
                model.PerformanceEvaluationForm.ReturnTabIndex = model.ReturnTabIndex;
                model.PerformanceEvaluationForm.ReturnUrl = returnUrl;
            }
            else
            {
                // A failed or empty response leads to the same error page as the display action.
                return RedirectToAction("PerformanceNoDataContent", "Error");
            }

            return View(model);
        }

        /// <summary>
        /// Shows the performance evaluation form of an employee for editing or evaluating.
        /// 'mode': Edit mode depends on this value.
        /// </summary>
        public async Task<IActionResult> EvaluationForm(int interimPeriodEmployeeId, int evaluatedEmployeeId, PerformanceEvaluationFormEnum? mode, int? evaluatorId = 0, bool formEdit = false, bool lastConfirm = false, int returnTabIndex = 0, int returnButtonTabIndex = 0, int selectedInterimPeriodId = 0, string returnUrl = "")
        {
            // mode has no default in this action, so a request without it sends an empty mode
            // header and stores null on the form. Unlike the other two form actions, this one
            // never sets EvaluatorGroupType.
            PerformanceEvaluationRootDTO model = new PerformanceEvaluationRootDTO();
            var employeeProfileCardDTO = await GetEvaluatedEmployeeProfileCard(evaluatedEmployeeId);
            model.EvaluatedEmployeeProfileCard = employeeProfileCardDTO;
            model.ReturnTabIndex = returnTabIndex;
            model.ReturnButtonTabIndex = returnButtonTabIndex;
            model.SelectedInterimPeriodId = selectedInterimPeriodId;

            WebApiTestUtils utility = new WebApiTestUtils();
            Dictionary<string, List<string>> headers = utility.GetAuthenticationHeaderParams(HttpContext.Session);

            var additionalHeaders = new Dictionary<string, List<string>>
            {
                {"evaluatorId", new List<string>  { evaluatorId.ToString() } },
                {"mode", new List<string>  { mode.ToString() } },
                {"formEdit", new List<string>  { formEdit.ToString() } }
            };

            // Calls the general performance_evaluation_form endpoint and passes
            // interimPeriodEmployeeId as a path segment, as the other form actions do.
            RestRequestParameter requestEvaluationFormModel = new RestRequestParameter(TestConstants.WebApiURL
                        + "/api/v1/performance/performance_evaluation_form/" + interimPeriodEmployeeId.ToString(),
                        HttpMethod.Get, additionalHeaders, null, "message", headers);

            var apiCallEvaluationFormResponse = await client.CallRestServiceAsync<PerformanceEvaluationFormDTO>(requestEvaluationFormModel);
            if (apiCallEvaluationFormResponse.HasSucceeded && apiCallEvaluationFormResponse.ResultObject != null)
            {
                model.PerformanceEvaluationForm = (PerformanceEvaluationFormDTO)apiCallEvaluationFormResponse.ResultObject;
                // The same request values override the response as in the other form actions, with
                // LastConfirm included and no evaluator group.
                model.PerformanceEvaluationForm.Mode = mode;
                model.PerformanceEvaluationForm.FormEdit = formEdit;
                model.PerformanceEvaluationForm.LastConfirm = lastConfirm;
                model.PerformanceEvaluationForm.ReturnTabIndex = model.ReturnTabIndex;
                model.PerformanceEvaluationForm.ReturnUrl = returnUrl;
            }
            else
            {
                return RedirectToAction("PerformanceNoDataContent", "Error");
            }

            return View(model);
        }

        /// <summary>
        /// Always returns a card. If the call fails or returns no body, it returns a new card whose
        /// Photo is the no-photo constant and whose other properties keep their defaults.
        /// </summary>
        private async Task<EmployeeProfileCardDTO> GetEvaluatedEmployeeProfileCard(int evaluatedEmployeeId)
        {
            // Employee photo, department,position
            WebApiTestUtils utility = new WebApiTestUtils();
            Dictionary<string, List<string>> headers = utility.GetAuthenticationHeaderParams(HttpContext.Session);

            // No extra headers are sent; the employee id in the path selects the card.
            RestRequestParameter ajaxProfileRequest = new RestRequestParameter(TestConstants.WebApiURL
               + "/api/v1/employees/employee_profile_card/" + evaluatedEmployeeId.ToString(),
               HttpMethod.Get, null, null, "message", headers);

            var ajaxProfileResponse = await client.CallRestServiceAsync<EmployeeProfileCardDTO>(ajaxProfileRequest);
            if (ajaxProfileResponse.HasSucceeded && ajaxProfileResponse.ResultObject != null)
            {
                return (EmployeeProfileCardDTO)ajaxProfileResponse.ResultObject;
            }

            // The fallback keeps the form actions from handing a null profile card to their views.
            return new EmployeeProfileCardDTO() { Photo = LWebConstants.NoPhotoContent };
        }

        /// <summary>
        /// Starts with an empty explanation and empty lists so that the view has non-null values
        /// when the API call fails. Unlike the form actions, a failure still renders this view and
        /// does not redirect.
        /// </summary>
        public async Task<IActionResult> TargetBasedEvaluationPopUp(int employeeTargetDetailId, int interimPeriodId, int sequenceNo, int targetGroupId)
        {
            PerformanceTargetBasedEvaluationPopUpDTO model = new PerformanceTargetBasedEvaluationPopUpDTO
            {
                TargetBasedEvaluationModel = new PerformanceTargetBasedEvaluationModelDTO
                {
                    EmployeeTargetGroupDetailExplanation = string.Empty,
                    TargetBasedEvaluationResultList = new List<PerformanceTargetBasedEvaluationResultDTO>(),
                    ScaleList = new List<PerformanceMainPeriodScaleDTO>()
                }
            };

            // Get Target Based Model
            WebApiTestUtils utility = new WebApiTestUtils();
            Dictionary<string, List<string>> headers = utility.GetAuthenticationHeaderParams(HttpContext.Session);

            // The URL ends in a slash with no id. All four identifiers travel as request headers
            // instead.
            RestRequestParameter requestGetModel = new RestRequestParameter(TestConstants.WebApiURL
                        + "/api/v1/performance/target_based_evaluation_model/",
                        HttpMethod.Get, new Dictionary<string, List<string>>
                        {
                            { "employeeTargetDetailId", new List<string>  { employeeTargetDetailId.ToString() } },
                            { "interimPeriodId", new List<string>  { interimPeriodId.ToString() } },
                            { "sequenceNo", new List<string>  { sequenceNo.ToString() } },
                            { "targetGroupId", new List<string>  { targetGroupId.ToString() } }
                        }, null, "message", headers);

            var apiCallTargetBasedModelResponse = await client.CallRestServiceAsync<PerformanceTargetBasedEvaluationModelDTO>(requestGetModel);
            if (apiCallTargetBasedModelResponse.HasSucceeded && apiCallTargetBasedModelResponse.ResultObject != null)
            {
                // A successful response replaces the whole placeholder, so the empty defaults only
                // survive when the call fails or returns no body.
                model.TargetBasedEvaluationModel = (PerformanceTargetBasedEvaluationModelDTO)apiCallTargetBasedModelResponse.ResultObject;
            }

            return View(model);
        }

        /// <summary>
        /// Loads the evaluator results for one evaluated employee. On failure this code never
        /// assigns PerformanceResult, and the view is rendered anyway.
        /// </summary>
        public async Task<IActionResult> EvaluatorResultsPopUp(int interimPeriodId, int interimPeriodEmployeeId, int evaluatedEmployeeId)
        {
            PerformanceEvaluatorResultsPopUpDTO model = new PerformanceEvaluatorResultsPopUpDTO();

            // Get Performance Result DTO 
            WebApiTestUtils utility = new WebApiTestUtils();
            Dictionary<string, List<string>> headers = utility.GetAuthenticationHeaderParams(HttpContext.Session);

            // Sends the three identifiers as headers to evaluator_results, whose URL has no path
            // id.
            RestRequestParameter requestPerformanceResultModel = new RestRequestParameter(TestConstants.WebApiURL
                        + "/api/v1/performance/evaluator_results/",
                        HttpMethod.Get, new Dictionary<string, List<string>>
                        {
                            { "interimPeriodId", new List<string>  { interimPeriodId.ToString() } },
                            { "interimPeriodEmployeeId", new List<string>  { interimPeriodEmployeeId.ToString() } },
                            { "evaluatedEmployeeId", new List<string>  { evaluatedEmployeeId.ToString() } }
                        }, null, "message", headers);

            var apiCallPerformanceResultModelResponse = await client.CallRestServiceAsync<PerformanceResultDTO>(requestPerformanceResultModel);
            if (apiCallPerformanceResultModelResponse.HasSucceeded && apiCallPerformanceResultModelResponse.ResultObject != null)
            {
                model.PerformanceResult = (PerformanceResultDTO)apiCallPerformanceResultModelResponse.ResultObject;
            }

            return View(model);
        }

        /// <summary>
        /// Shows the scales of a main period. The list starts empty so that a failed call still
        /// renders the view with zero scales.
        /// </summary>
        public async Task<IActionResult> EvaluationScalesPopUp(int mainPeriodId)
        {
            PerformanceEvaluationScalesPopUpDTO model = new PerformanceEvaluationScalesPopUpDTO
            {
                MainPeriodScaleList = new List<PerformanceMainPeriodScaleDTO>()
            };

            // Get Main Period Scales
            WebApiTestUtils utility = new WebApiTestUtils();
            Dictionary<string, List<string>> headers = utility.GetAuthenticationHeaderParams(HttpContext.Session);

            // This path has no /performance/ segment. mainPeriodId is appended directly, so id 4
            // requests /api/v1/performance_main_period_scale/4.
            RestRequestParameter requestGetModel = new RestRequestParameter(TestConstants.WebApiURL
                        + "/api/v1/performance_main_period_scale/" + mainPeriodId.ToString(),
                        HttpMethod.Get, null, null, "message", headers);

            // The response is deserialized as a list, and the cast below must use the same List
            // type.
            var apiCallModelResponse = await client.CallRestServiceAsync<List<PerformanceMainPeriodScaleDTO>>(requestGetModel);
            if (apiCallModelResponse.HasSucceeded && apiCallModelResponse.ResultObject != null)
            {
                model.MainPeriodScaleList = (List<PerformanceMainPeriodScaleDTO>)apiCallModelResponse.ResultObject;
            }

            return View(model);
        }



    }
}
