/*
 * Handles a performance target group popup, saves its edits, and displays an employee's evaluation
 * form, all through calls to a web API. ShowEmployeePerformanceTargetGroupDetailPopUp collects the
 * detail, its scale list and the condition permission into a popup model, and loads realization
 * conditions only when that permission is granted. UpdatePerformanceEmployeeTargetGroup first
 * validates the request, then posts three updates in a fixed order: the detail, then the scales,
 * then the conditions. The first failing call ends the action with an unsuccessful Json result.
 * View loads the evaluation form for one interim period employee, attaches the caller's mode and
 * navigation values to it, and redirects to an error page when no form comes back.
 */
using ObreVio.Services.Client;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using ObreVio.B2E.UI.Helpers;
using ObreVio.B2E.UI.Models;
using ObreVio.Objects.Attributes;
using ObreVio.Objects.Domain.Base;
using ObreVio.Objects.Domain.Performance;
using ObreVio.Objects.Enums.Performance;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Newtonsoft.Json;

namespace ObreVio.B2E.UI.Controllers.HRController
{
    /// <summary>
    /// Kendi altındaki personellerin Personel Performans işlemlerinin yapabileceği controller'dır.
    /// </summary>
    [Authorize]
    public partial class PerformanceController : LHrController
    {
        /// <summary>
        /// Personel Performans Hedef Grubu PopUp Html content view'ini açar.
        /// </summary>
        /// <param name="employeeTargetGroupDetId">Düzenlenen personel performans hedef grubu id'si</param>
        /// <param name="employeeTargetGroupCode">Personel'in atandığı performans hedef grubu kodu</param>
        /// <param name="returnTabIndex">Geri dönülünce review grid'in array'daki tab index</param>
        /// <param name="returnUrl">Geri dönüş url'i</param>
        /// <returns>Personel Performans Hedef Grubu PopUp Html content view'ini açar.</returns>
        public async Task<IActionResult> ShowEmployeePerformanceTargetGroupDetailPopUp(int employeeTargetGroupDetId, int employeeTargetGroupCode, int returnTabIndex, string returnUrl)
        {
            // The outer DTO is the view model. It wraps the form DTO and also carries the ids and
            // return navigation values the popup needs to post back and navigate away.
            EditPerformanceEmployeeTargetGroupDetailPopUpDTO editEmployeePerformanceTargetGroupDetail = new EditPerformanceEmployeeTargetGroupDetailPopUpDTO();
            PerformanceEmployeeTargetGroupDetailFormDTO performanceEmployeeTargetGroupDetail = new PerformanceEmployeeTargetGroupDetailFormDTO();
            // The three loads run one after another, each awaited. The detail and scale list both
            // key on employeeTargetGroupDetId, and the scale list also needs the group code.
            performanceEmployeeTargetGroupDetail.PerformanceEmployeeTargetGroupDetail = await GetPerformanceEmployeeTargetGroupDetail(employeeTargetGroupDetId);
            performanceEmployeeTargetGroupDetail.PerformanceEmployeeTargetScaleList = await GetPerformanceEmployeeTargetScaleList(employeeTargetGroupCode, employeeTargetGroupDetId);
            // This flag, looked up by group code, decides below whether realization conditions are
            // fetched at all.
            performanceEmployeeTargetGroupDetail.IsConditionOperationsAllowed = await IsConditionOperationsAllowedByTargetGroupCode(employeeTargetGroupCode);            

            editEmployeePerformanceTargetGroupDetail.PerformanceEmployeeTargetGroupDetailForm = performanceEmployeeTargetGroupDetail;
            editEmployeePerformanceTargetGroupDetail.EmployeeTargetGroupDetId = employeeTargetGroupDetId;
            editEmployeePerformanceTargetGroupDetail.EmployeeTargetGroupCode = employeeTargetGroupCode;
            editEmployeePerformanceTargetGroupDetail.ReturnTabIndex = returnTabIndex;
            editEmployeePerformanceTargetGroupDetail.ReturnUrl = returnUrl;

            if (editEmployeePerformanceTargetGroupDetail.PerformanceEmployeeTargetGroupDetailForm.IsConditionOperationsAllowed)
            {
                performanceEmployeeTargetGroupDetail = editEmployeePerformanceTargetGroupDetail.PerformanceEmployeeTargetGroupDetailForm;
                performanceEmployeeTargetGroupDetail.RealizationConditionList = await GetRealizationConditionList(employeeTargetGroupDetId);
            }

            // The view receives the outer popup DTO, not just the form.
            return View(editEmployeePerformanceTargetGroupDetail);
        }

        /// <summary>
        /// Personel'in Performans Hedef Grubu Detay'ını günceller.
        /// </summary>
        [HttpPost]
        public async Task<JsonResult> UpdatePerformanceEmployeeTargetGroup(PerformanceEmployeeTargetGroupDetailFormDTO formDto)
        {
            // Computed once and used twice: for validation before the model check and for saving
            // conditions at the end. A null or empty list skips both steps.
            bool hasRealizationConditions = formDto.RealizationConditionList != null && formDto.RealizationConditionList.Count > 0;
            if (hasRealizationConditions)
            {
                // Condition validation runs before the ModelState check below, and no API call is
                // made until that check passes.
                await ValidateConditions(formDto.PerformanceEmployeeTargetGroupDetail.EmployeeTargetGroupCode, formDto.RealizationConditionList);
            }

            // TalentNine and ButterflyChart details are not judged on ObjectValue. Removing its
            // ModelState entry keeps a missing or invalid value there from failing the IsValid
            // check.
            if (formDto.PerformanceEmployeeTargetGroupDetail.ObjectType == TargetGroupObjectTypeEnum.TalentNine || formDto.PerformanceEmployeeTargetGroupDetail.ObjectType == TargetGroupObjectTypeEnum.ButterflyChart)
            {
                ModelState.Remove("PerformanceEmployeeTargetGroupDetail.ObjectValue");
            }

            // An invalid model returns an unsuccessful Json result whose message is the HTML list
            // of ModelState errors. Nothing is sent to the API in that case.
            if (!ModelState.IsValid)
            {
                AjaxResponseModel modelStateResult = new AjaxResponseModel { IsSuccessful = false, Message = MvcHelper.GetModelStateErrorMessagesHtml(ModelState) };
                return Json(modelStateResult);
            }

            WebApiTestUtils util = new WebApiTestUtils();
            // The header set comes from the current session and is reused for all three requests
            // below.
            Dictionary<string, List<string>> authenticationHeaderParams = util.GetAuthenticationHeaderParams(HttpContext.Session);

            // The detail is serialized as JSON on a thread-pool task and posted as a UTF-8
            // application/json body with no query parameters.
            string employeeTargetGroupDetailJson = await Task.Run(() => JsonConvert.SerializeObject(formDto.PerformanceEmployeeTargetGroupDetail));
            StringContent employeeTargetGroupDetailPostContent = new StringContent(employeeTargetGroupDetailJson, Encoding.UTF8, "application/json");
            RestRequestParameter employeeTargetGroupDetailPostRestRequestParameter = new RestRequestParameter(TestConstants.WebApiURL + "/api/v1/performance_employee_target_group_detail/update", HttpMethod.Post, null, employeeTargetGroupDetailPostContent, "message", authenticationHeaderParams);
            RestServiceCallResponse employeeTargetGroupDetailResponse = await client.CallRestServiceAsync<StatusCodeResult>(employeeTargetGroupDetailPostRestRequestParameter);
            // A failed detail update stops the method. The scale and condition calls below
            // run only after it succeeded.
            if (!employeeTargetGroupDetailResponse.HasSucceeded)
            {
                AjaxResponseModel modelStateResult = new AjaxResponseModel { IsSuccessful = false, Message = employeeTargetGroupDetailResponse.Error?.Message };
                return Json(modelStateResult);
            }

            // Only scale entries with a non-empty Explanation are sent. For example, three scales
            // of which one has an explanation post a one-item list. If none have an explanation,
            // or the list is null or empty, no scale request is made.
            if (formDto.PerformanceEmployeeTargetScaleList != null && formDto.PerformanceEmployeeTargetScaleList.Count > 0)
            {
                // The Where query is deferred, so it is evaluated once by Count() and again when
                // serialized. Both passes apply the same filter.
                var performanceEmployeetargetScaleWithExplanationList = formDto.PerformanceEmployeeTargetScaleList.Where(i => !string.IsNullOrEmpty(i.Explanation));
                if (performanceEmployeetargetScaleWithExplanationList.Count() > 0)
                {
                    string employeeTargetScaleJson = await Task.Run(() => JsonConvert.SerializeObject(performanceEmployeetargetScaleWithExplanationList));
                    StringContent employeeTargetScalePostContent = new StringContent(employeeTargetScaleJson, Encoding.UTF8, "application/json");
                    // The scale endpoint takes the group code and detail id as query parameters,
                    // read from the submitted detail rather than from the scale entries.
                    Dictionary<string, List<string>> parameterDict = new Dictionary<string, List<string>>
                {
                    { "employeeTargetGroupCode", new List<string> { formDto.PerformanceEmployeeTargetGroupDetail.EmployeeTargetGroupCode.ToString() } },
                    { "employeeTargetGroupDetId", new List<string> { formDto.PerformanceEmployeeTargetGroupDetail.EmployeeTargetGroupDetId.ToString() } }
                };

                    RestRequestParameter employeeTargetScalePostUpdateListRestRequestParameter = new RestRequestParameter(TestConstants.WebApiURL + "/api/v1/performance_employee_target_scale/update_list", HttpMethod.Post, parameterDict,
                        employeeTargetScalePostContent, "message", authenticationHeaderParams);
                    // A failed scale update stops the method with the back-end error message.
                    RestServiceCallResponse employeeTargetScaleUpdateListResponse = await client.CallRestServiceAsync<StatusCodeResult>(employeeTargetScalePostUpdateListRestRequestParameter);
                    if (!employeeTargetScaleUpdateListResponse.HasSucceeded)
                    {
                        AjaxResponseModel scaleResult = new AjaxResponseModel { IsSuccessful = false, Message = employeeTargetScaleUpdateListResponse.Error?.Message };
                        return Json(scaleResult);
                    }
                }
            }

            // Conditions are saved only after the detail update and any scale update have
            // succeeded. This method makes no call to undo those earlier updates if this save
            // fails.
            if (hasRealizationConditions)
            {
                // Every condition is stamped with the submitted detail's id before serialization.
                // This ties the posted list to that detail whatever TargetGroupDetailId the client
                // sent.
                foreach (PerformanceEmployeeTargetGroupDetailConditionDTO modal in formDto.RealizationConditionList)
                {
                    modal.TargetGroupDetailId = formDto.PerformanceEmployeeTargetGroupDetail.EmployeeTargetGroupDetId;
                }

                string realizationConditionListJson = await Task.Run(() => JsonConvert.SerializeObject(formDto.RealizationConditionList));
                StringContent realizationConditionListcontent = new StringContent(realizationConditionListJson, Encoding.UTF8, "application/json");
                RestRequestParameter realizationConditionListRestRequestParameter = new RestRequestParameter(TestConstants.WebApiURL + "/api/v1/performance_employee_target_group_detail_condition/save_or_update_list", HttpMethod.Post, null, realizationConditionListcontent, "message", authenticationHeaderParams);
                // A failed condition save stops the method with the back-end error message.
                RestServiceCallResponse realizationConditionListResponse = await client.CallRestServiceAsync<StatusCodeResult>(realizationConditionListRestRequestParameter);
                if (!realizationConditionListResponse.HasSucceeded)
                {
                    AjaxResponseModel conditionResult = new AjaxResponseModel { IsSuccessful = false, Message = realizationConditionListResponse.Error?.Message };
                    return Json(conditionResult);
                }
            }

            // Success is reported only after the detail update and any scale and condition calls
            // have succeeded.
            AjaxResponseModel result = new AjaxResponseModel { IsSuccessful = true, Message = _localizer.Get("OperationSuccessful") };

            return Json(result);
        }

        /// <summary>
        /// Hedeflenen personel'in performansını Table tipinde görebileceği ekranı açar.
        /// </summary>
        /// <param name="roleGroupCode">Rol grup kodu</param>
        /// <param name="interimPeriodEmployeeId">Interim Periode Employee Id</param>
        /// <param name="selectedInterimPeriodId">Seçili Interim Period ID</param>
        /// <param name="evaluatorId">Evaluator Id</param>
        /// <param name="mode">Mode tipinde Personel/Yonetici Modu Working/Calibration</param>
        /// <param name="formEdit">Düzenlenebilir muhakkak onaylanmış/gönderilmiş mı - true/false</param>
        /// <param name="returnTabIndex">Geri dönülünce review grid'in array'daki tab index</param>
        /// <param name="evaluatedEmployeeId">Personel Id</param>
        /// <param name="actionTaken">Takip Etmeyi Bekleyenler</param>
        /// <param name="actionTakenButtonTabIndex">Takip Etmeyi Bekleyenler'in tab içindeki buton tab index'i</param>
        /// <param name="returnUrl">Geri dönülünce caller url'i</param>
        /// <returns>Personel'in performansı için gerekli view'i döner.</returns>
        public async Task<IActionResult> View(int roleGroupCode, int interimPeriodEmployeeId, int selectedInterimPeriodId, int evaluatorId, PerformanceEvaluationFormEnum mode, EvaluatorTypeEnum evaluatorGroupType, bool formEdit, int returnTabIndex, int returnButtonTabIndex, bool actionTaken, int actionTakenButtonTabIndex, int evaluatedEmployeeId, string returnUrl)
        {
            // The root DTO holds the profile card, the return navigation values and, on success,
            // the evaluation form.
            PerformanceEvaluationRootDTO performanceEvaluation = new PerformanceEvaluationRootDTO();
            // The profile card is fetched before the form request, so this call is made even when
            // the form load fails and the action redirects.
            performanceEvaluation.EvaluatedEmployeeProfileCard = await GetEvaluatedEmployeeProfileCard(evaluatedEmployeeId);
            performanceEvaluation.ReturnTabIndex = returnTabIndex;
            performanceEvaluation.ReturnButtonTabIndex = returnButtonTabIndex;
            performanceEvaluation.SelectedInterimPeriodId = selectedInterimPeriodId;

            WebApiTestUtils util = new WebApiTestUtils();
            Dictionary<string, List<string>> authenticationHeaderParams = util.GetAuthenticationHeaderParams(HttpContext.Session);
            // These values go to the form endpoint as query parameters. Mode is sent by its enum
            // name, and formEdit as "True" or "False" from bool.ToString().
            Dictionary<string, List<string>> parameterDict = new Dictionary<string, List<string>>
            {
                { "evaluatorId", new List<string> { evaluatorId.ToString() } },
                { "mode", new List<string> { mode.ToString() } },
                { "formEdit", new List<string> { ((bool)formEdit).ToString() } }
            };

            // The interim period employee id becomes the last path segment of the display-form
            // endpoint.
            RestRequestParameter performanceEvaluationFormGetRestRequestParameter = new RestRequestParameter(TestConstants.WebApiURL + "/api/v1/performance/performance_evaluation_form_for_display/" + interimPeriodEmployeeId.ToString(), HttpMethod.Get, parameterDict, null, "message", authenticationHeaderParams);
            RestServiceCallResponse performanceEvaluationFormResponse = await client.CallRestServiceAsync<PerformanceEvaluationFormDTO>(performanceEvaluationFormGetRestRequestParameter);
            // The form is used only when the call succeeded and returned a non-null object.
            // Otherwise the user is sent to the Error controller's PerformanceNoDataContent action
            // and no view is rendered.
            if (performanceEvaluationFormResponse.HasSucceeded && performanceEvaluationFormResponse.ResultObject != null)
            {
                performanceEvaluation.PerformanceEvaluationForm = (PerformanceEvaluationFormDTO)performanceEvaluationFormResponse.ResultObject;

                // The API result does not carry the caller's mode, evaluator group type, edit flag
                // or return navigation, so they are copied onto the form here. ReturnTabIndex is
                // taken from the root DTO, which was set from the parameter above.
                performanceEvaluation.PerformanceEvaluationForm.Mode = mode;
                performanceEvaluation.PerformanceEvaluationForm.EvaluatorGroupType = evaluatorGroupType;
                performanceEvaluation.PerformanceEvaluationForm.FormEdit = formEdit;
                performanceEvaluation.PerformanceEvaluationForm.ReturnTabIndex = performanceEvaluation.ReturnTabIndex;
                performanceEvaluation.PerformanceEvaluationForm.ReturnUrl = returnUrl;
            }
            else
            {
                return RedirectToAction("PerformanceNoDataContent", "Error");
            }            

            // Although this action is itself named View, a call with one object argument binds to
            // the base controller's View(object) overload. That call renders the view with the
            // root DTO as its model.
            return View(performanceEvaluation);
        }
    }
}
