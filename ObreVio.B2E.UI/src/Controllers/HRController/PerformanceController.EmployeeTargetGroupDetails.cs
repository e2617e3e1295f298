/*
 * Handles the HR screens that add, edit and delete one detail line of an employee target group,
 * with its scale entries and realization conditions, by forwarding each request to the web API.
 * Each action builds a WebApiTestUtils client, takes authentication headers from the current
 * session, serializes the payload to JSON and sends it through CallRestServiceAsync. Posting
 * actions then wrap the outcome in an AjaxResponseModel for the calling script. Saving is ordered:
 * the detail is stored first, and only after that succeeds are scales and conditions sent, stamped
 * with the detail's id. The edit pop-up loads its data through the private getter at the end, and
 * the explanation action asks the API to compose a text for the form.
 */
using ObreVio.Services.Client;
using ObreVio.B2E.UI.Helpers;
using ObreVio.B2E.UI.Models;
using ObreVio.Objects.Domain.General;
using ObreVio.Objects.Domain.Performance;
using ObreVio.Objects.Enums.Performance;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using ObreVio.Objects.Attributes;
using ObreVio.Resources;

namespace ObreVio.B2E.UI.Controllers.HRController
{
    [Authorize]
    public partial class PerformanceController : LHrController
    {
        [HttpPost]
        public async Task<JsonResult> AddPerformanceEmployeeTargetGroupDetail(PerformanceEmployeeTargetGroupDetailFormDTO formDto)
        {
            // The flag is computed once and reused at the end, so conditions are validated before
            // anything is saved and written only after the detail has an id; a null list and an
            // empty list are treated alike.
            bool hasRealizationCondition = formDto.RealizationConditionList != null && formDto.RealizationConditionList.Count > 0;

            if (hasRealizationCondition)
            {
                // Awaited before the ModelState check and before any request to the API, and only
                // when at least one condition was posted.
                await ValidateConditions(
                    formDto.PerformanceEmployeeTargetGroupDetail.EmployeeTargetGroupCode,
                    formDto.RealizationConditionList
                );
            }

            // For the EnYat and EnAz object types the ObjectValue field is dropped from
            // validation, so a missing value there does not block saving; every other type still
            // needs it to pass.
            if (formDto.PerformanceEmployeeTargetGroupDetail.ObjectType == TargetGroupObjectTypeEnum.EnYat ||
                formDto.PerformanceEmployeeTargetGroupDetail.ObjectType == TargetGroupObjectTypeEnum.EnAz)
            {
                ModelState.Remove("PerformanceEmployeeTargetGroupDetail.ObjectValue");
            }

            // On failure the action returns an HTTP 200 JSON body with IsSuccessful false and the
            // collected error messages as HTML; nothing has been sent to the API at this point.
            if (!ModelState.IsValid)
            {
                var response = new AjaxResponseModel()
                {
                    IsSuccessful = false,
                    Message = MvcHelper.GetModelStateErrorMessagesHtml(ModelState)
                };
                return Json(response);
            }

            WebApiTestUtils client = new WebApiTestUtils();

            // The same header set is reused for every request this action makes, so all calls
            // carry the identity of the current session.
            Dictionary<string, List<string>> authenticationHeaderParams = client.GetAuthenticationHeaderParams(HttpContext.Session);

            string requestJson = await Task.Run(() => JsonConvert.SerializeObject(formDto.PerformanceEmployeeTargetGroupDetail));
            var stringContent = new StringContent(requestJson, Encoding.UTF8, "application/json");

            // The add_and_get_id endpoint returns the new detail's id, which the scale and
            // condition saves below depend on; "message" is passed as the key for reading an error
            // message from a failed reply.
            var requestParameter = new RestRequestParameter(
                $"{TestConstants.WebApiURL}/api/v1/performance_employee_target_group_detail/add_and_get_id",
                HttpMethod.Post,
                null,
                stringContent,
                "message",
                authenticationHeaderParams);

            var addPerformanceEmployeeTargetGroupDetailAndGetIdResult = await client.CallRestServiceAsync<int>(requestParameter);

            // If the detail was not stored, the action stops here, so no scales or conditions are
            // ever sent without a parent id.
            if (!addPerformanceEmployeeTargetGroupDetailAndGetIdResult.HasSucceeded)
            {
                var response = new AjaxResponseModel()
                {
                    IsSuccessful = false,
                    Message = addPerformanceEmployeeTargetGroupDetailAndGetIdResult.Error?.Message
                };
                return Json(response);
            }

            if (formDto.PerformanceEmployeeTargetScaleList != null && formDto.PerformanceEmployeeTargetScaleList.Count > 0)
            {
                // Where is lazy, so the filter is evaluated by Count on the next line; the list is
                // sent only when at least one scale has a non-empty Explanation.
                var performanceEmployeetargetScaleWithExplanationList = formDto.PerformanceEmployeeTargetScaleList.Where(i => string.IsNullOrEmpty(i.Explanation) == false);
                if (performanceEmployeetargetScaleWithExplanationList.Count() > 0)
                {
                    int targetGroupDetailId = (int)addPerformanceEmployeeTargetGroupDetailAndGetIdResult.ResultObject;

                    // The loop runs over the whole posted scale list, not only the filtered ones,
                    // so every scale gets the new id. For example, with three scales of which one
                    // has an explanation and a new id of 42, all three are stamped with 42 and all
                    // three are serialized on the next step.
                    foreach (PerformanceEmployeeTargetScaleDTO performanceEmployeetargetScaleWithExplanation in formDto.PerformanceEmployeeTargetScaleList)
                    {
                        performanceEmployeetargetScaleWithExplanation.EmployeeTargetGroupDetId = targetGroupDetailId;
                    }

                    requestJson = await Task.Run(() => JsonConvert.SerializeObject(formDto.PerformanceEmployeeTargetScaleList));
                    stringContent = new StringContent(requestJson, Encoding.UTF8, "application/json");

                    // The group code travels as a request parameter beside the JSON body of
                    // scales.
                    var performanceEmployeetargetScaleparameters = new Dictionary<string, List<string>>
                    {
                        { "employeeTargetGroupCode", new List<string> { formDto.PerformanceEmployeeTargetGroupDetail.EmployeeTargetGroupCode.ToString() } }
                    };

                    var performanceEmployeetargetScalerequestParameter = new RestRequestParameter(
                        $"{TestConstants.WebApiURL}/api/v1/performance_employee_target_scale/save_list",
                        HttpMethod.Post,
                        performanceEmployeetargetScaleparameters,
                        stringContent,
                        "message",
                        authenticationHeaderParams);

                    // Once the detail is stored, the action goes on to report success whatever
                    // this call returns.
                    var performanceEmployeetargetScaleResult = await client.CallRestServiceAsync<StatusCodeResult>(performanceEmployeetargetScalerequestParameter);
                }
            }

            if (hasRealizationCondition)
            {
                // The same id returned by add_and_get_id links each condition to its detail,
                // replacing whatever TargetGroupDetailId the client posted.
                int targetGroupDetailId = (int)addPerformanceEmployeeTargetGroupDetailAndGetIdResult.ResultObject;
                foreach (var realizationCondition in formDto.RealizationConditionList)
                {
                    realizationCondition.TargetGroupDetailId = targetGroupDetailId;
                }

                requestJson = await Task.Run(() => JsonConvert.SerializeObject(formDto.RealizationConditionList));
                stringContent = new StringContent(requestJson, Encoding.UTF8, "application/json");
                // The save_or_update_list endpoint is shared with the edit action, which sends
                // conditions the same way.
                requestParameter = new RestRequestParameter(
                    $"{TestConstants.WebApiURL}/api/v1/performance_employee_target_group_detail_condition/save_or_update_list",
                    HttpMethod.Post,
                    null,
                    stringContent,
                    "message",
                    authenticationHeaderParams);
                var addOrUpdateEmployeeTargetGroupDetailConditionsResult = await client.CallRestServiceAsync<StatusCodeResult>(requestParameter);
            }

            // Reached after the detail is stored; the scale and condition calls above do not alter
            // this reply.
            var m = new AjaxResponseModel()
            {
                IsSuccessful = true,
                Message = _localizer.Get("OperationSuccessful")
            };
            return Json(m);
        }

        /// <summary>
        /// Loads everything the edit pop-up needs by making separate API calls in sequence: the
        /// detail, its scales and the permission flag, then the conditions only when that flag is
        /// set. The return tab index and URL are passed through untouched for the view.
        /// </summary>
        public async Task<IActionResult> EditPerformanceEmployeeTargetGroupDetailPopUp(
            int employeeTargetGroupDetId,
            int employeeTargetGroupCode,
            int returnTabIndex = 0,
            string returnUrl = "")
        {
            var model = new EditPerformanceEmployeeTargetGroupDetailPopUpDTO
            {
                PerformanceEmployeeTargetGroupDetailForm = new PerformanceEmployeeTargetGroupDetailFormDTO
                {
                    PerformanceEmployeeTargetGroupDetail = await GetPerformanceEmployeeTargetGroupDetail(employeeTargetGroupDetId),
                    PerformanceEmployeeTargetScaleList = await GetPerformanceEmployeeTargetScaleList(employeeTargetGroupCode, employeeTargetGroupDetId),
                    IsConditionOperationsAllowed = await IsConditionOperationsAllowedByTargetGroupCode(employeeTargetGroupCode)
                },
                EmployeeTargetGroupDetId = employeeTargetGroupDetId,
                EmployeeTargetGroupCode = employeeTargetGroupCode,
                ReturnTabIndex = returnTabIndex,
                ReturnUrl = returnUrl
            };
            // When condition operations are not allowed, RealizationConditionList is left as the
            // form's constructor sets it and no condition request is made.
            if (model.PerformanceEmployeeTargetGroupDetailForm.IsConditionOperationsAllowed)
            {
                model.PerformanceEmployeeTargetGroupDetailForm.RealizationConditionList = await GetRealizationConditionList(employeeTargetGroupDetId: employeeTargetGroupDetId);
            }
            return View(model);
        }

        [HttpPost]
        public async Task<JsonResult> EditPerformanceEmployeeTargetGroupDetail(PerformanceEmployeeTargetGroupDetailFormDTO formDto)
        {
            // Mirrors the add action's checks in the same order: conditions first, then the
            // ObjectValue exemption, then ModelState.
            bool hasRealizationCondition = formDto.RealizationConditionList != null && formDto.RealizationConditionList.Count > 0;
            if (hasRealizationCondition)
            {
                await ValidateConditions(
                    formDto.PerformanceEmployeeTargetGroupDetail.EmployeeTargetGroupCode,
                    formDto.RealizationConditionList
                );
            }

            if (formDto.PerformanceEmployeeTargetGroupDetail.ObjectType == TargetGroupObjectTypeEnum.EnYat ||
                formDto.PerformanceEmployeeTargetGroupDetail.ObjectType == TargetGroupObjectTypeEnum.EnAz)
            {
                ModelState.Remove("PerformanceEmployeeTargetGroupDetail.ObjectValue");
            }

            if (!ModelState.IsValid)
            {
                var response = new AjaxResponseModel()
                {
                    IsSuccessful = false,
                    Message = MvcHelper.GetModelStateErrorMessagesHtml(ModelState)
                };
                return Json(response);
            }

            WebApiTestUtils client = new WebApiTestUtils();

            Dictionary<string, List<string>> authenticationHeaderParams = client.GetAuthenticationHeaderParams(HttpContext.Session);

            string requestJson = await Task.Run(() => JsonConvert.SerializeObject(formDto.PerformanceEmployeeTargetGroupDetail));
            var stringContent = new StringContent(requestJson, Encoding.UTF8, "application/json");

            // Unlike the add action this calls update and gets no id back; the posted detail must
            // already carry its EmployeeTargetGroupDetId.
            var requestParameter = new RestRequestParameter(
                $"{TestConstants.WebApiURL}/api/v1/performance_employee_target_group_detail/update",
                HttpMethod.Post,
                null,
                stringContent,
                "message",
                authenticationHeaderParams);

            var updateEmployeetargetscaleSecondresult = await client.CallRestServiceAsync<StatusCodeResult>(requestParameter);
            // A failed update ends the action before scales or conditions are touched.
            if (!updateEmployeetargetscaleSecondresult.HasSucceeded)
            {
                var response = new AjaxResponseModel()
                {
                    IsSuccessful = false,
                    Message = updateEmployeetargetscaleSecondresult.Error?.Message
                };
                return Json(response);
            }

            if (formDto.PerformanceEmployeeTargetScaleList != null && formDto.PerformanceEmployeeTargetScaleList.Count > 0)
            {
                var performanceEmployeetargetScaleWithExplanationList = formDto.PerformanceEmployeeTargetScaleList.Where(i => string.IsNullOrEmpty(i.Explanation) == false);

                if (performanceEmployeetargetScaleWithExplanationList.Count() > 0)
                {
                    // Here only the scales with a non-empty Explanation are serialized, since the
                    // filtered sequence itself is passed, while the add action sends the full
                    // list.
                    requestJson = await Task.Run(() => JsonConvert.SerializeObject(performanceEmployeetargetScaleWithExplanationList));
                    stringContent = new StringContent(requestJson, Encoding.UTF8, "application/json");

                    // Both the group code and the detail id are sent as request parameters, so
                    // update_list can tell which detail's scales the body belongs to.
                    var performanceEmployeetargetScaleparameters = new Dictionary<string, List<string>>
                    {
                        { "employeeTargetGroupCode", new List<string> { formDto.PerformanceEmployeeTargetGroupDetail.EmployeeTargetGroupCode.ToString() } },
                        { "employeeTargetGroupDetId", new List<string> { formDto.PerformanceEmployeeTargetGroupDetail.EmployeeTargetGroupDetId.ToString() } }
                    };

                    var performanceEmployeetargetScalerequestParameter = new RestRequestParameter(
                        $"{TestConstants.WebApiURL}/api/v1/performance_employee_target_scale/update_list",
                        HttpMethod.Post,
                        performanceEmployeetargetScaleparameters,
                        stringContent,
                        "message",
                        authenticationHeaderParams);

                    var performanceEmployeetargetScaleResult = await client.CallRestServiceAsync<StatusCodeResult>(performanceEmployeetargetScalerequestParameter);
                }
            }

            if (hasRealizationCondition)
            {
                foreach (var realizationCondition in formDto.RealizationConditionList)
                {
                    // The id comes from the posted detail rather than from an API reply, since the
                    // update call returns only a status.
                    realizationCondition.TargetGroupDetailId = formDto.PerformanceEmployeeTargetGroupDetail.EmployeeTargetGroupDetId;
                }

                requestJson = await Task.Run(() => JsonConvert.SerializeObject(formDto.RealizationConditionList));
                stringContent = new StringContent(requestJson, Encoding.UTF8, "application/json");
                requestParameter = new RestRequestParameter(
                    $"{TestConstants.WebApiURL}/api/v1/performance_employee_target_group_detail_condition/save_or_update_list",
                    HttpMethod.Post,
                    null,
                    stringContent,
                    "message",
                    authenticationHeaderParams);
                var addOrUpdateEmployeeTargetGroupDetailConditionsResult = await client.CallRestServiceAsync<StatusCodeResult>(requestParameter);
            }

            var m = new AjaxResponseModel()
            {
                IsSuccessful = true,
                Message = _localizer.Get("OperationSuccessful")
            };
            return Json(m);
        }

        /// <summary>
        /// Builds the confirmation pop-up without calling the API; the actual delete is posted to
        /// the action below with the same id.
        /// </summary>
        public IActionResult DeletePerformanceEmployeeTargetGroupDetailPopUp(int employeeTargetGroupDetId, int returnTabIndex = 0, string returnUrl = "")
        {
            var model = new DeletePerformanceEmployeeTargetGroupDetailDTO()
            {
                EmployeeTargetGroupDetId = employeeTargetGroupDetId,
                ReturnTabIndex = returnTabIndex,
                ReturnUrl = returnUrl
            };
            return View(model);
        }

        [HttpPost]
        public async Task<JsonResult> DeletePerformanceEmployeeTargetGroupDetail(int employeeTargetGroupDetId)
        {
            WebApiTestUtils client = new WebApiTestUtils();

            Dictionary<string, List<string>> authenticationHeaderParams = client.GetAuthenticationHeaderParams(HttpContext.Session);

            // The detail id is placed in the URL path and the request has no body; the same path
            // with GET is used by the getter at the end.
            var requestParameter = new RestRequestParameter(
                $"{TestConstants.WebApiURL}/api/v1/performance_employee_target_group_detail/{employeeTargetGroupDetId}",
                HttpMethod.Delete,
                null,
                null,
                "message",
                authenticationHeaderParams);

            var deletePerformanceEmployeeTargetGroupDetailResult = await client.CallRestServiceAsync<StatusCodeResult>(requestParameter);

            // The API's error message, if any, is passed back as the reply text; Error may be
            // null, in which case Message is null too.
            if (!deletePerformanceEmployeeTargetGroupDetailResult.HasSucceeded)
            {
                var response = new AjaxResponseModel()
                {
                    IsSuccessful = false,
                    Message = deletePerformanceEmployeeTargetGroupDetailResult.Error?.Message
                };
                return Json(response);
            }

            var m = new AjaxResponseModel()
            {
                IsSuccessful = true,
                Message = _localizer.Get("OperationSuccessful")
            };
            return Json(m);
        }

        /// <summary>
        /// Lists every TargetGroupObjectTypeEnum value for a dropdown, in the order Enum.GetValues
        /// gives, which is by underlying numeric value.
        /// </summary>
        public JsonResult GetTargetGroupDetailObjectTypes()
        {
            var targetGroupObjectTypeEnum = new List<SelectListItemDTO>();
            foreach (TargetGroupObjectTypeEnum value in Enum.GetValues(typeof(TargetGroupObjectTypeEnum)))
            {
                // The option value is the enum's number as text and the label is the enum name
                // translated by LLanguageResource, so a value 2 named X yields value "2" with the
                // translation of "X".
                var item = new SelectListItemDTO(((int)value).ToString(), LLanguageResource.Translate(value.ToString()));
                targetGroupObjectTypeEnum.Add(item);
            }
            return Json(targetGroupObjectTypeEnum);
        }

        [HttpPost]
        public async Task<JsonResult> CreateTargetGroupDetailExplanation(TargetGroupObjectTypeEnum objectType, string code, TargetGroupCondEnum? condition, string targetValue)
        {
            WebApiTestUtils client = new WebApiTestUtils();

            Dictionary<string, List<string>> authenticationHeaderParams = client.GetAuthenticationHeaderParams(HttpContext.Session);

            // The enums are sent by name rather than by number, so the API receives the same
            // member names the enum declares.
            var bodyParameters = new JObject
            {
                new JProperty("objectType", objectType.ToString()),
                new JProperty("code", code),
                new JProperty("condition", condition.ToString()),
                new JProperty("targetValue", targetValue)
            };

            string requestJson = await Task.Run(() => JsonConvert.SerializeObject(bodyParameters));
            var stringContent = new StringContent(requestJson, Encoding.UTF8, "application/json");

            var requestParameter = new RestRequestParameter(
                $"{TestConstants.WebApiURL}/api/v1/performance_employee_target_group_detail/create_explanation",
                HttpMethod.Post,
                null,
                stringContent,
                "message",
                authenticationHeaderParams);

            // The API replies with the explanation text as a string.
            var result = await client.CallRestServiceAsync<string>(requestParameter);

            // An empty result is handled the same as a failed call.
            if (!result.HasSucceeded || result.ResultObject == null)
            {
                var response = new AjaxResponseModel()
                {
                    IsSuccessful = false,
                    Message = result.Error?.Message
                };
                // A failure status, so the form's success handler does not write it into the text area.
                JsonResult failure = Json(response);
                failure.StatusCode = (int)System.Net.HttpStatusCode.BadGateway;
                return failure;
            }
            string r = (string)result.ResultObject;
            // Every double quote is stripped from the returned text, not only the outer pair; a
            // reply of "Sales over 100" in quotes becomes Sales over 100.
            r = r.Replace(@"""", "");
            return Json(r);
        }

        /// <summary>
        /// Fetches a single detail for the edit pop-up and returns null instead of throwing when
        /// the call fails or the body is empty, leaving callers to cope with a missing detail.
        /// </summary>
        private async Task<PerformanceEmployeeTargetGroupDetailDTO> GetPerformanceEmployeeTargetGroupDetail(int employeeTargetGroupDetId)
        {
            WebApiTestUtils client = new WebApiTestUtils();

            Dictionary<string, List<string>> authenticationHeaderParams = client.GetAuthenticationHeaderParams(HttpContext.Session);

            var requestParameter = new RestRequestParameter(
                $"{TestConstants.WebApiURL}/api/v1/performance_employee_target_group_detail/{employeeTargetGroupDetId}",
                HttpMethod.Get,
                null,
                null,
                "message",
                authenticationHeaderParams);

            var getPerformanceEmployeeTargetGroupDetailResult = await client.CallRestServiceAsync<PerformanceEmployeeTargetGroupDetailDTO>(requestParameter);

            if (getPerformanceEmployeeTargetGroupDetailResult.HasSucceeded && getPerformanceEmployeeTargetGroupDetailResult.ResultObject != null)
            {
                return (PerformanceEmployeeTargetGroupDetailDTO)getPerformanceEmployeeTargetGroupDetailResult.ResultObject;
            }
            return null;
        }
    }
}
