/*
 * Serves the target-definition screens of a performance evaluation. Each action reads
 * authentication header values from the session, calls a REST endpoint under
 * TestConstants.WebApiURL through the shared client, and turns the RestServiceCallResponse into a
 * view, a redirect or an AjaxResponseModel. DefineTargetForm gathers the profile card, operator
 * list, condition flag, main period and the form itself into one root model, then sets
 * button-visibility flags from the mode, the edit flag and the form's target groups. The confirm,
 * reject and save actions only post the interim period employee id and report the outcome. The add
 * actions pre-fill a blank target group detail with default scales.
 */
using ObreVio.Services.Client;
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using ObreVio.B2E.UI.Models;
using ObreVio.Objects.Attributes;
using ObreVio.Objects.Domain;
using ObreVio.Objects.Domain.Employee;
using ObreVio.Objects.Domain.General;
using ObreVio.Objects.Domain.Performance;
using ObreVio.Objects.Enums.Performance;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Microsoft.Extensions.Localization;
using Newtonsoft.Json;
using Microsoft.AspNetCore.Http;

namespace ObreVio.B2E.UI.Controllers.HRController
{
    [Authorize]
    public partial class PerformanceController : LHrController
    {
        public async Task<IActionResult> DefineTargetForm(
            int interimPeriodEmployeeId,
            PerformanceEvaluationFormEnum mode,
            bool formEdit,
            int evaluatedEmployeeId,
            int returnTabIndex = 0,
            int returnButtonTabIndex = 0,
            int selectedInterimPeriodId = 0,
            string returnUrl = "")
        {
            // The helper lookups below run before the form request, so they still run when that
            // request fails and the action redirects.
            var model = new PerformanceDefineTargetRootDTO();

            var profileCard = await GetEvaluatedEmployeeProfileCard(evaluatedEmployeeId);
            model.EvaluatedEmployeeProfileCard = profileCard;

            model.ReturnTabIndex = returnTabIndex;
            model.ReturnButtonTabIndex = returnButtonTabIndex;
            model.SelectedInterimPeriodId = selectedInterimPeriodId;

            model.OperatorSelectList = await GetOperatorSelectList();

            // Looked up by interim period employee id; the add pop-up gets the same flag by target
            // group code instead.
            model.IsConditionOperationsAllowed = await IsConditionOperationsAllowedByInterimPeriodEmployeeId(interimPeriodEmployeeId);
            
            // May be null when the service call fails, so the view has to cope with a missing main
            // period.
            model.MainPeriod = await GetMainPeriodByInterimPeriodEmployeeId(interimPeriodEmployeeId);

            WebApiTestUtils utils = new WebApiTestUtils();
            var headerParams = utils.GetAuthenticationHeaderParams(HttpContext.Session);
            // The id is appended to the path here, while the main-period lookup sends it as a
            // query parameter.
            var param = new RestRequestParameter(TestConstants.WebApiURL + "/api/v1/performance/performance_define_target_form/" + interimPeriodEmployeeId, HttpMethod.Get, null, null, "message", headerParams);
            RestServiceCallResponse response = await client.CallRestServiceAsync<PerformanceDefineTargetFormDTO>(param);

            if (response.HasSucceeded && response.ResultObject != null)
            {
                // ReturnTabIndex and ReturnUrl are copied onto the form DTO so the inner form can
                // navigate back. ReturnButtonTabIndex stays only on the root model.
                model.PerformanceDefineTargetForm = (PerformanceDefineTargetFormDTO) response.ResultObject;
                model.PerformanceDefineTargetForm.ReturnTabIndex = model.ReturnTabIndex;
                model.PerformanceDefineTargetForm.ReturnUrl = returnUrl;
            }
            else
            {
                // A failed call or an empty result sends the user to the no-data error page, so
                // the code below can rely on PerformanceDefineTargetForm being set.
                return RedirectToAction("PerformanceNoDataContent", "Error");
            }

            // Shown only when the form is opened in EMPLOYEE mode with formEdit true. Any other
            // mode, or formEdit false, hides it.
            model.ShowEmployeeConfirmTargetButton = (mode == PerformanceEvaluationFormEnum.EMPLOYEE && formEdit);

            // Depends only on the target groups, not on mode or formEdit, so it can be true in
            // supervisor mode too.
            model.ShowTargetDefineButtons = DetermineShowTargetDefineButtons(model.PerformanceDefineTargetForm.TargetGroupList);

            // The supervisor counterpart of the employee flag. Mode selects at most one of the two
            // confirm sets.
            model.ShowSupervisorConfirmAndRejectButtons = (mode == PerformanceEvaluationFormEnum.SUPERVISOR && formEdit);

            return View(model);
        }

        private async Task<PerformanceMainPeriodAllDTO> GetMainPeriodByInterimPeriodEmployeeId(int interimPeriodEmployeeId)
        {
            WebApiTestUtils utils = new WebApiTestUtils();
            var headerParams = utils.GetAuthenticationHeaderParams(HttpContext.Session);
            // The id travels as a single-valued query parameter named interimPeriodEmployeeId.
            var parameters = new Dictionary<string, List<string>> { { "interimPeriodEmployeeId", new List<string> { interimPeriodEmployeeId.ToString() } } };

            var param = new RestRequestParameter(TestConstants.WebApiURL + "/api/v1/performance_main_period", HttpMethod.Get, parameters, null, "message", headerParams);
            RestServiceCallResponse response = await client.CallRestServiceAsync<PerformanceMainPeriodAllDTO>(param);

            if (response.HasSucceeded && response.ResultObject != null)
            {
                return (PerformanceMainPeriodAllDTO)response.ResultObject;
            }
            // Null rather than an empty object, so callers can tell a failed lookup apart from a
            // real period.
            return null;
        }

        /// <summary>
        /// To evaluate Target Group Views Showing Edit Buttons 
        /// </summary>
        private bool DetermineShowTargetDefineButtons(IList<PerformanceDefineTargetFormTargetGroupDTO> targetGroupList)
        {
            // Stops at the first group that allows employee edits. For groups with flags [false,
            // true, false] it returns true after checking the second one. An empty list yields
            // false, and a null list throws when the loop starts.
            foreach (var targetGroup in targetGroupList)
            {
                if (targetGroup.CanBeEditedByEmployee)
                {
                    return true;
                }
            }

            return false;
        }

        public IActionResult ConfirmSaveAndCompleteTargetDefines(int interimPeriodEmployeeId, int returnTabIndex = 0,
            int returnButtonTabIndex = 0)
        {
            // No service call is made here. The view only carries the ids and tab indices needed
            // to post SaveAndCompleteTargetDefines.
            var model = new PerformanceConfirmSaveAndCompleteTargetDefinesDTO()
            {
                InterimPeriodEmployeeId = interimPeriodEmployeeId,
                ReturnTabIndex = returnTabIndex,
                ReturnButtonTabIndex = returnButtonTabIndex
            };

            return View(model);
        }

        /// <summary>
        /// Requires an antiforgery token, so it must be posted from a form that renders one, such
        /// as the confirmation view.
        /// </summary>
        [HttpPost]
        [ValidateAntiForgeryToken]
        public async Task<IActionResult> SaveAndCompleteTargetDefines(int interimPeriodEmployeeId, int returnTabIndex = 0,
            int returnButtonTabIndex = 0)
        {
            WebApiTestUtils utils = new WebApiTestUtils();
            var headerParams = utils.GetAuthenticationHeaderParams(HttpContext.Session);
            var param = new RestRequestParameter(TestConstants.WebApiURL + "/api/v1/performance_employee/targets/save_and_confirm/" + interimPeriodEmployeeId, HttpMethod.Post, null, null, "message", headerParams);
            // Only success or failure is used; the result object is never read.
            RestServiceCallResponse response = await client.CallRestServiceAsync<StatusCodeResult>(param);

            if (response.HasSucceeded)
            {
                AddSuccessNotification(_localizer.Get("OperationSuccessful"));
            }
            else
            {
                // When Error is null, the null-conditional gives null and concatenation adds
                // nothing, so only the localized text appears.
                AddErrorNotification(_localizer.Get("ErrorDuringOperation") + response.Error?.Message);
            }

            // Both outcomes redirect to the list with the same tab indices, and the notification
            // reports the result.
            return RedirectToAction("List", "Performance", new
            {
                returnTabIndex = returnTabIndex,
                returnButtonTabIndex = returnButtonTabIndex
            });
        }

        public async Task<JsonResult> ConfirmTargetsAsEmployee(
            int interimPeriodEmployeeId)
        {
            WebApiTestUtils utils = new WebApiTestUtils();
            var headerParams = utils.GetAuthenticationHeaderParams(HttpContext.Session);
            var param = new RestRequestParameter(TestConstants.WebApiURL + "/api/v1/performance_employee/targets/confirm_as_employee/" + interimPeriodEmployeeId, HttpMethod.Post, null, null, "message", headerParams);
            RestServiceCallResponse response = await client.CallRestServiceAsync<StatusCodeResult>(param);

            // Called by AJAX; Message is null on success and carries the service error text on
            // failure.
            return Json(new AjaxResponseModel()
            {
                IsSuccessful = response.HasSucceeded,
                Message = response.Error?.Message
            });
        }

        /// <summary>
        /// Same request and response shape as the confirm actions, only the endpoint differs.
        /// </summary>
        public async Task<JsonResult> RejectTargets(
            int interimPeriodEmployeeId)
        {
            WebApiTestUtils utils = new WebApiTestUtils();
            var headerParams = utils.GetAuthenticationHeaderParams(HttpContext.Session);
            var param = new RestRequestParameter(TestConstants.WebApiURL + "/api/v1/performance_employee/targets/reject/" + interimPeriodEmployeeId, HttpMethod.Post, null, null, "message", headerParams);
            RestServiceCallResponse response = await client.CallRestServiceAsync<StatusCodeResult>(param);

            return Json(new AjaxResponseModel()
            {
                IsSuccessful = response.HasSucceeded,
                Message = response.Error?.Message
            });
        }

        public async Task<JsonResult> ConfirmTargetsAsSupervisor(
            int interimPeriodEmployeeId)
        {
            WebApiTestUtils utils = new WebApiTestUtils();
            var headerParams = utils.GetAuthenticationHeaderParams(HttpContext.Session);
            var param = new RestRequestParameter(TestConstants.WebApiURL + "/api/v1/performance_employee/targets/confirm_as_supervisor/" + interimPeriodEmployeeId, HttpMethod.Post, null, null, "message", headerParams);
            RestServiceCallResponse response = await client.CallRestServiceAsync<StatusCodeResult>(param);

            return Json(new AjaxResponseModel()
            {
                IsSuccessful = response.HasSucceeded,
                Message = response.Error?.Message
            });
        }

        /// <summary>
        /// Fetches the scales for a group code alone, as used for a detail that does not exist yet.
        /// </summary>
        private async Task<List<PerformanceEmployeeTargetScaleDTO>> GetDefaultPerformanceEmployeeTargetScaleList(int employeeTargetGroupCode)
        {
            WebApiTestUtils utils = new WebApiTestUtils();
            var headerParams = utils.GetAuthenticationHeaderParams(HttpContext.Session);
            var parameters = new Dictionary<string, List<string>> { { "employeeTargetGroupCode", new List<string> { employeeTargetGroupCode.ToString() } } };

            var param = new RestRequestParameter(TestConstants.WebApiURL + "/api/v1/performance_employee_target_scale/default_list", HttpMethod.Get, parameters, null, "message", headerParams);
            RestServiceCallResponse response = await client.CallRestServiceAsync<List<PerformanceEmployeeTargetScaleDTO>>(param);

            if (response.HasSucceeded && response.ResultObject != null)
            {
                return (List<PerformanceEmployeeTargetScaleDTO>)response.ResultObject;
            }

            // An empty list instead of null lets callers assign the result straight onto a form
            // DTO.
            return new List<PerformanceEmployeeTargetScaleDTO>();
        }

        /// <summary>
        /// Narrows the lookup to one existing detail by sending both the group code and the detail
        /// id as query parameters.
        /// </summary>
        private async Task<List<PerformanceEmployeeTargetScaleDTO>> GetPerformanceEmployeeTargetScaleList(int employeeTargetGroupCode, int employeeTargetGroupDetId)
        {
            WebApiTestUtils utils = new WebApiTestUtils();
            var headerParams = utils.GetAuthenticationHeaderParams(HttpContext.Session);
            var parameters = new Dictionary<string, List<string>> {
                { "employeeTargetGroupCode", new List<string> { employeeTargetGroupCode.ToString() } },
                { "employeeTargetGroupDetId", new List<string> { employeeTargetGroupDetId.ToString() } }
            };

            var param = new RestRequestParameter(TestConstants.WebApiURL + "/api/v1/performance_employee_target_scale", HttpMethod.Get, parameters, null, "message", headerParams);
            RestServiceCallResponse response = await client.CallRestServiceAsync<List<PerformanceEmployeeTargetScaleDTO>>(param);

            if (response.HasSucceeded && response.ResultObject != null)
            {
                return (List<PerformanceEmployeeTargetScaleDTO>)response.ResultObject;
            }

            return new List<PerformanceEmployeeTargetScaleDTO>();
        }

        [HttpPost]
        public async Task<JsonResult> ValidatePerformanceEmployeeTargetGroupWeight(PerformanceEmployeeTargetGroupDetailFormDTO dto)
        {
            WebApiTestUtils utils = new WebApiTestUtils();
            Dictionary<string, List<string>> authenticationHeaderParams = utils.GetAuthenticationHeaderParams(HttpContext.Session);

            // Only the detail object is serialized; the scale list and other form fields on the
            // DTO are not sent.
            var jsonStr = await Task.Run(() => JsonConvert.SerializeObject(dto.PerformanceEmployeeTargetGroupDetail));
            var jsonObject = new StringContent(jsonStr, Encoding.UTF8, "application/json");
            // The JSON travels as request content even though the method is GET, with no query
            // parameters.
            var param = new RestRequestParameter(TestConstants.WebApiURL + "/api/v1/performance/validate_performance_employee_target_group_weight", HttpMethod.Get, null, jsonObject, "message", authenticationHeaderParams);
            RestServiceCallResponse response = await client.CallRestServiceAsync<string>(param);

            var result = new AjaxResponseModel();

            if (response.HasSucceeded && response.ResultObject != null)
            {
                string okMessage = (string)response.ResultObject;
                result.IsSuccessful = true;
                // Removes every double-quote character, so a returned value of "\"OK\"" reaches
                // the client as OK.
                result.Message = okMessage.Replace("\"", "");
            }
            else
            {
                result.IsSuccessful = false;
                // On failure the message comes from the service error and may be null.
                result.Message = response.Error?.Message;
            }

            return Json(result);
        }

        public async Task<IActionResult> AddPerformanceEmployeeTargetGroupDetailPopUp(
            int employeeTargetGroupCode, int returnTabIndex = 0, string returnUrl = "")
        {
            var popUpDto = new AddPerformanceEmployeeTargetGroupDetailPopUpDTO();
            {
                // A new detail opened from the pop-up always starts as a TARGET object with ROW
                // display.
                TargetGroupObjectTypeEnum targetGroupObjectType = TargetGroupObjectTypeEnum.TARGET;
                popUpDto.InitialPerformanceEmployeeTargetGroupDetailForm =
                    new PerformanceEmployeeTargetGroupDetailFormDTO();
                {        
                    popUpDto.InitialPerformanceEmployeeTargetGroupDetailForm.PerformanceEmployeeTargetGroupDetail =
                        new PerformanceEmployeeTargetGroupDetailDTO()
                        {
                            EmployeeTargetGroupCode = employeeTargetGroupCode,
                            ObjectType = targetGroupObjectType,
                            DisplayOption = TargetDetailsDisplayOptionEnum.ROW
                        };
                    // Filled with the group's default scales, because no detail id exists yet for
                    // the narrower lookup.
                    popUpDto.InitialPerformanceEmployeeTargetGroupDetailForm
                            .PerformanceEmployeeTargetScaleList = await GetDefaultPerformanceEmployeeTargetScaleList(employeeTargetGroupCode);
                    popUpDto.InitialPerformanceEmployeeTargetGroupDetailForm.IsConditionOperationsAllowed =
                        await IsConditionOperationsAllowedByTargetGroupCode(employeeTargetGroupCode);
                    // Set to an empty list so the view receives a list it can enumerate even
                    // though no conditions exist yet.
                    popUpDto.InitialPerformanceEmployeeTargetGroupDetailForm.RealizationConditionList = new List<PerformanceEmployeeTargetGroupDetailConditionDTO>();
                }
                // The group code is kept both on the pop-up and on the inner detail so the pop-up
                // can refer to its group directly.
                popUpDto.EmployeeTargetGroupCode = employeeTargetGroupCode;
                popUpDto.ReturnTabIndex = returnTabIndex;
                popUpDto.ReturnUrl = returnUrl;           

                return View(popUpDto);
            }  
        }

        public async Task<IActionResult> AddPerformanceEmployeeTargetGroupDetail(int employeeTargetGroupCode, 
            TargetGroupObjectTypeEnum targetGroupObjectType)
        {
            {
                // Unlike the pop-up, the object type comes from the caller, and no condition list
                // or condition flag is set.
                var model = new PerformanceEmployeeTargetGroupDetailFormDTO()
                {
                    PerformanceEmployeeTargetGroupDetail = new PerformanceEmployeeTargetGroupDetailDTO()
                    {
                        EmployeeTargetGroupCode = employeeTargetGroupCode,
                        ObjectType = targetGroupObjectType,
                        DisplayOption = TargetDetailsDisplayOptionEnum.ROW
                    },
                    PerformanceEmployeeTargetScaleList = await GetDefaultPerformanceEmployeeTargetScaleList(employeeTargetGroupCode)
                };
                // The view name is built from the enum member name plus "TargetGroupDetail". For
                // TARGET that gives "TARGETTargetGroupDetail", so each object type used here needs
                // a view with the matching name.
                return View(model.PerformanceEmployeeTargetGroupDetail.ObjectType.ToString() + "TargetGroupDetail", model);
            }
        }
    }
}
