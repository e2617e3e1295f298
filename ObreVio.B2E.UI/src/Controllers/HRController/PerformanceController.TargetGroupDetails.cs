/*
 * Serves the pages for adding or editing a detail inside an employee target group, and accepts the
 * posted add form. The GET actions build a form DTO with display option Ratio100 and the group's
 * default scale list, loaded through helpers on the partial controller. The POST action validates
 * the form, then calls the web API in sequence: it adds the detail and gets its new id, saves the
 * scales, then saves the realization conditions. The new detail id is stamped onto each scale and
 * condition before they are sent, so the add call must succeed before either list is saved. Every
 * outcome goes back to the caller as an AjaxResponseModel in JSON.
 */
using ObreVio.Services.Client;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using ObreVio.Objects.Attributes;
using ObreVio.Objects.Domain.Performance;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using ObreVio.Objects.Enums.Performance;
using ObreVio.B2E.UI.Controllers.HRController;
using ObreVio.B2E.UI.Models;
using Newtonsoft.Json;
using System.Net.Http;
using System.Text;

namespace ObreVio.B2E.UI.Controllers.HRController 
{
    [Authorize]
    public partial class PerformanceController: LHrController
    {
        /// <summary>
        /// Builds the add pop-up model, keeping the group code, tab index and return URL so the
        /// page can return to where it was opened from.
        /// </summary>
        public async Task<IActionResult> AddTargetGroupDetail(int employeeTargetGroupCode, int returnTabIndex, string returnUrl)
        {
            // A new detail always starts as an Objective; the form may change the type before
            // posting.
            const TargetGroupObjectTypeEnum objectType = TargetGroupObjectTypeEnum.Objective;
            var item = new AddPerformanceEmployeeTargetGroupDetailPopUpDTO()
            {
                InitialPerformanceEmployeeTargetGroupDetailForm = new PerformanceEmployeeTargetGroupDetailFormDTO()
                {
                    PerformanceEmployeeTargetGroupDetail = new PerformanceEmployeeTargetGroupDetailDTO()
                    {
                        EmployeeTargetGroupCode = employeeTargetGroupCode,
                        ObjectType = objectType,
                        DisplayOption = TargetDetailsDisplayOptionEnum.Ratio100
                    },
                    PerformanceEmployeeTargetScaleList = await GetDefaultPerformanceEmployeeTargetScaleList(employeeTargetGroupCode),
                    IsConditionOperationsAllowed = await IsConditionOperationsAllowedByTargetGroupCode(employeeTargetGroupCode)
                },
                EmployeeTargetGroupCode = employeeTargetGroupCode,
                ReturnTabIndex = returnTabIndex,
                ReturnUrl = returnUrl
            };

            return View(item);
        }

        /// <summary>
        /// Unlike the add page, this model sets no condition permission flag and no return data.
        /// </summary>
        public async Task<IActionResult> EditTargetGroupDetail(int employeeTargetGroupCode, TargetGroupObjectTypeEnum targetGroupObjectType)
        {
            var item = new PerformanceEmployeeTargetGroupDetailFormDTO()
            {
                PerformanceEmployeeTargetGroupDetail = new PerformanceEmployeeTargetGroupDetailDTO()
                {
                    EmployeeTargetGroupCode = employeeTargetGroupCode,
                    ObjectType = targetGroupObjectType,
                    DisplayOption = TargetDetailsDisplayOptionEnum.Ratio100
                },
                PerformanceEmployeeTargetScaleList = await GetDefaultPerformanceEmployeeTargetScaleList(employeeTargetGroupCode),
            };
            // The view name comes from the enum name, so Objective renders
            // "ObjectiveTargetGroupDetail"; each object type needs a view with a matching name.
            return View(item.PerformanceEmployeeTargetGroupDetail.ObjectType + "TargetGroupDetail", item);
        }

        /// <summary>
        /// Handles the posted add form and returns IsSuccessful with either a localized success
        /// message or the first failing error text.
        /// </summary>
        [HttpPost]
        public async Task<JsonResult> AddTargetGroupDetail(PerformanceEmployeeTargetGroupDetailFormDTO formDto)
        {
            // The same flag later decides whether conditions are saved, so null or empty lists
            // skip both validation and saving.
            var validateRealizationConditions = formDto.RealizationConditionList != null && formDto.RealizationConditionList.Count > 0;
            if (validateRealizationConditions)
            {
                await ValidateConditions(formDto.PerformanceEmployeeTargetGroupDetail.EmployeeTargetGroupCode,
                    formDto.RealizationConditionList);
            }

            // Criteria and KpiCriteria details carry no object value, so its required-field error
            // is dropped; this must happen before the ModelState.IsValid check.
            if (formDto.PerformanceEmployeeTargetGroupDetail.ObjectType ==  TargetGroupObjectTypeEnum.Criteria ||
                formDto.PerformanceEmployeeTargetGroupDetail.ObjectType == TargetGroupObjectTypeEnum.KpiCriteria)
            {
                this.ModelState.Remove("PerformanceEmployeeTargetGroupDetail.ObjectValue");
            }

            if (!ModelState.IsValid)
            {
                // The message is built as HTML from all ModelState errors.
                var responseError = new AjaxResponseModel()
                {
                    IsSuccessful = false,
                    Message = ObreVio.B2E.UI.Helpers.MvcHelper.GetModelStateErrorMessagesHtml(this.ModelState)
                };

                return Json(responseError);
            }

            var testUtils = new WebApiTestUtils();
            // Session-based auth headers are reused for all three API calls below.
            var authenticationHeaderParams = testUtils.GetAuthenticationHeaderParams(HttpContext.Session);


            var detailContent = await Task.Run(() => JsonConvert.SerializeObject(formDto.PerformanceEmployeeTargetGroupDetail));
            var detailHttpContent = new StringContent(detailContent, Encoding.UTF8, "application/json");
            // The add endpoint answers with the new detail id as an int.
            var addDetailRequest = new RestRequestParameter($"{TestConstants.WebApiURL}/api/v1/performance_employee_target_group_detail/add_and_get_id", HttpMethod.Post, null, detailHttpContent, "message", authenticationHeaderParams);
            var addDetailRestServiceCallResponse = await client.CallRestServiceAsync<int>(addDetailRequest);

            // Nothing has been saved if this fails, so the service error message is returned
            // directly.
            if (!addDetailRestServiceCallResponse.HasSucceeded)
            {
                var responseError = new AjaxResponseModel()
                {
                    IsSuccessful = false,
                    Message = addDetailRestServiceCallResponse.Error?.Message
                };

                return Json(responseError);
            }

            // Scales are sent only if at least one has a non-empty Explanation; if every
            // explanation is empty, no scale call is made. When it is sent, the whole list goes,
            // including scales with empty explanations.
            if (formDto.PerformanceEmployeeTargetScaleList != null &&
                formDto.PerformanceEmployeeTargetScaleList.Count > 0 && 
                formDto.PerformanceEmployeeTargetScaleList.Where(i=>!string.IsNullOrEmpty(i.Explanation)).Count() > 0)
            {
                var newDetailCode = (int)addDetailRestServiceCallResponse.ResultObject;
                foreach (var item in formDto.PerformanceEmployeeTargetScaleList)
                {
                    // Links each scale to the detail just created.
                    item.EmployeeTargetGroupDetId = newDetailCode;
                }
                var scaleContent =  await Task.Run(() => JsonConvert.SerializeObject(formDto.PerformanceEmployeeTargetScaleList));
                // The group code goes as a query string parameter, while the scales go in the JSON
                // body.
                var scaleQueryParameters = new Dictionary<string, List<string>>()
            {
                {"employeeTargetGroupCode", new List<string>(){formDto.PerformanceEmployeeTargetGroupDetail.EmployeeTargetGroupCode.ToString() } }
            };
                var scaleHttpContent = new StringContent(scaleContent, Encoding.UTF8, "application/json");
                var saveScaleRequest = new RestRequestParameter($"{TestConstants.WebApiURL}/api/v1/performance_employee_target_scale/save_list", HttpMethod.Post, scaleQueryParameters, scaleHttpContent, "message", authenticationHeaderParams);
                // A failed scale save returns a failed result with the service error
                // message.
                RestServiceCallResponse saveScaleRestServiceCallResponse = await client.CallRestServiceAsync<StatusCodeResult>(saveScaleRequest);
                // This return happens after the detail has already been added, and the condition
                // step is not reached.
                if (!saveScaleRestServiceCallResponse.HasSucceeded)
                {
                    return Json(new AjaxResponseModel() { IsSuccessful = false, Message = saveScaleRestServiceCallResponse.Error?.Message });
                }
            }


            if (validateRealizationConditions)
            {
                // Same id as the scales use, taken again from the add response.
                var newDetailCode = (int)addDetailRestServiceCallResponse.ResultObject;
                foreach (var item in formDto.RealizationConditionList)
                {
                    item.TargetGroupDetailId = newDetailCode;
                }
                var conditionContent = await Task.Run(() => JsonConvert.SerializeObject(formDto.RealizationConditionList));
                var conditionHttpContent = new StringContent(conditionContent, Encoding.UTF8, "application/json");
            
                // Conditions carry their detail id in the body, so no query parameters are passed.
                var saveConditionRequest = new RestRequestParameter($"{TestConstants.WebApiURL}/api/v1/performance_employee_target_group_detail_condition/save_or_update_list", HttpMethod.Post, null, conditionHttpContent, "message", authenticationHeaderParams);
                // As with the scales, a failed condition save returns a failed result with the
                // service error message.
                var saveConditionListRestServiceCallResponse = await client.CallRestServiceAsync<StatusCodeResult>(saveConditionRequest);
                // A failure here comes after the detail and any scales have already been saved.
                if (!saveConditionListRestServiceCallResponse.HasSucceeded)
                {
                    return Json(new AjaxResponseModel() { IsSuccessful = false, Message = saveConditionListRestServiceCallResponse.Error?.Message });
                }
            }

            // Reached only when the add call and every attempted save have succeeded.
            var responseAjax = new AjaxResponseModel()
            {
                IsSuccessful = true,
                Message = (string)_localizer.Get("OperationSuccessful")
            };
            return Json(responseAjax);
        }

    }
}
