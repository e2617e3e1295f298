/*
 * Serves the employee finance area: the finance menu, payroll viewing, a countdown for how long
 * payroll may stay on screen, payslip download and payroll agreement status. Each action builds
 * authentication headers from the session, calls a web API under TestConstants.WebApiURL through
 * the shared client, and casts ResultObject to the expected type. MyPayroll and
 * PayrollAuthenticationBP work together through the TempData key "winUserPasswordBP". A successful
 * domain password check sets that key and redirects to List, and MyPayroll reads the key to skip
 * the password form. GetPayrollScreenTime keeps its viewing deadline in the session's
 * LogonHRDetail, so the deadline is shared across requests in one session.
 */
using System.DirectoryServices.AccountManagement;
using Kendo.Mvc.UI;
using ObreVio.Services.Client;
using System.Security.Cryptography;
using ObreVio.B2E.UI.Configuration;
using ObreVio.B2E.UI.CustomLocalizationServices;
using ObreVio.B2E.UI.Extensions;
using ObreVio.B2E.UI.Models;
using ObreVio.B2E.UI.Controllers.Converters;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using System.Threading.Tasks;
using ObreVio.Objects.Domain.Finance;
using ObreVio.Objects.Domain.General;
using ObreVio.Objects.UI;
using ObreVio.Objects.UI.ViewData;
using Microsoft.Extensions.Logging;
using ObreVio.Objects.Attributes;
using Newtonsoft.Json;
using ObreVio.Objects.Enums.Notification;
using ObreVio.Objects.Domain.Employee;
using System;
using System.Collections.Generic;
using System.Net.Http;
using Microsoft.AspNetCore.Authorization;

namespace ObreVio.B2E.UI.Controllers.HRController
{
    [LMenuItemName("Finance")]
    [Authorize]
    public partial class FinanceController : LHrController
    {
        
        /// <summary>
        /// Each controller instance gets its own RestServiceClient and converter, and every action
        /// below uses this one client.
        /// </summary>
        public FinanceController(IControllerLocalizerService localizer, ILogger<FinanceController> logger) : base(logger)
        {
            client = new RestServiceClient();
            _localizer = localizer;

           
            _pagedResultToDataSourceResultConverter = new PagedResultToDataSourceResultConverter();
        }
        public override string PageTitle => _localizer.Get("Finance");
        public override string IconClass => "logo-accounting-bills";


        #region Methods

       
        public async Task<IActionResult> List(int selectedTabIndex = 0)
        {
            var model = new FinanceMenuRootDTO
            {
                SelectedTabIndex = HttpContext.Session.GetViewDataHelper().DetermineSelectedTabIndex<B2EFinanceViewData>(selectedTabIndex)
            };

            // The helper is read from the session, changed, and then stored back with
            // SetViewDataHelper, so the session ends up holding the new unread count for the
            // advance requests tab.
            var viewDataHelper = HttpContext.Session.GetViewDataHelper();
            viewDataHelper.ViewData.Finance.MyAdvanceRequestsTab.NotificationCount = await GetUnreadNotificationCountByTab(ModuleEnum.Finance, 1);
            HttpContext.Session.SetViewDataHelper(viewDataHelper);
            return View(model);
        }

        public IActionResult PayrollTimeOut()
        {
            return View();
        }

        /// <summary>
        /// Control path: when IsLogo is on and no password flag is in TempData, the person is
        /// fetched, and if WindowsUser equals 1 the password form is shown with the user name
        /// filled in. Otherwise the payroll is loaded only when ShowEmployeePayrollOnB2E is set.
        /// When that setting is off, a model error is added and an empty PayrollDTO with
        /// CanViewPayroll false is shown.
        /// </summary>
        public async Task<IActionResult> MyPayroll()
        {
            // The flag is set only by a successful PayrollAuthenticationBP. Reading it through the
            // TempData indexer marks it for removal after this request, so a later visit asks for
            // the password again.
            var winUserPasswordBP = TempData["winUserPasswordBP"] as string;

            var testUtil = new WebApiTestUtils();
            var authenticationHeaderParams = testUtil.GetAuthenticationHeaderParams(HttpContext.Session);
            if (ConfigurationHelper.WebApiProductConf.IsLogo && string.IsNullOrWhiteSpace(winUserPasswordBP))
            {
                RestRequestParameter portalParameter = new RestRequestParameter(TestConstants.WebApiURL + "/api/v1/employees/me/get_logo_person",
                    HttpMethod.Get, null, null, "message", authenticationHeaderParams);
                RestServiceCallResponse portalResult =
                    await client.CallRestServiceAsync<PersonDTO>(portalParameter);
                var person = (PersonDTO)portalResult.ResultObject;

                if (person.WindowsUser == 1)
                {
                    PayrollAuthenticationDTO authenticationModel = new PayrollAuthenticationDTO();
                    authenticationModel.Username = person.WindowsUserName;

                    // The view receives only the user name. The password and domain are entered on
                    // the form and posted to PayrollAuthenticationBP.
                    return View("PayrollAuthenticationBP", authenticationModel);
                }
            }

            PayrollDTO model = new PayrollDTO();

            if (SettingsHelper.Instance.ShowEmployeePayrollOnB2E)
            {
                RestRequestParameter parameter = new RestRequestParameter(TestConstants.WebApiURL + "/api/v1/payroll/me/payroll_info",
                    HttpMethod.Get, null, null, "message", authenticationHeaderParams);
                RestServiceCallResponse result =
                    await client.CallRestServiceAsync<PayrollDTO>(parameter);
                model = (PayrollDTO)result.ResultObject;
                model.CanViewPayroll = true;
            }
            else
            {
                ModelState.AddModelError(string.Empty, _localizer.Get("CannotViewPayroll"));
                model.CanViewPayroll = false;
            }
            return View(model);
        }

        [HttpPost]
        public async Task<ActionResult> PayrollAuthenticationBP(PayrollAuthenticationDTO model)
        {
            // The flag is cleared first, so an invalid or failed attempt cannot leave an earlier
            // success in place.
            TempData["winUserPasswordBP"] = null;
            if (ModelState.IsValid)
            {
                // The password is checked for the employee's own Windows user, not for a posted name.
                RestRequestParameter portalParameter = new RestRequestParameter(TestConstants.WebApiURL + "/api/v1/employees/me/get_logo_person",
                    HttpMethod.Get, null, null, "message", new WebApiTestUtils().GetAuthenticationHeaderParams(HttpContext.Session));
                // Only Username is replaced. DomainName and Password still come from the posted
                // form.
                model.Username = ((PersonDTO)(await client.CallRestServiceAsync<PersonDTO>(portalParameter)).ResultObject).WindowsUserName;
                // The using block disposes the domain context whether validation succeeds or
                // fails.
                using (PrincipalContext context = new PrincipalContext(ContextType.Domain, model.DomainName))
                {
                    bool returnValue = context.ValidateCredentials(model.Username, model.Password);
                     
                    if (returnValue)
                    {
                        TempData["winUserPasswordBP"] = bool.TrueString;
                        // The redirect goes to List. The TempData flag survives the redirect until
                        // MyPayroll reads it.
                        return RedirectToAction("List", "Finance");
                    }

                    else
                    {
                        // This message is fixed text and does not go through _localizer, unlike
                        // the other user messages here.
                        ModelState.AddModelError("Password", "Hatalı şifre girdiniz. Lütfen Tekrar deneyiniz.");
                        return View("PayrollAuthenticationBP", model);
                    }
                }
             
            }
            else
            {
                return View("PayrollAuthenticationBP", model);
            }
        }


        /// <summary>
        /// On the first call, LastPayrollViewedDate is set to now plus PayrollDisplayDuration
        /// minutes and saved to the session, so the field holds a deadline. For example, with a
        /// duration of "5" and a first call at 10:00, the deadline is 10:05 and the result is 5
        /// minutes. A call at 10:03 returns 2 minutes with shouldLogout true. A call at 10:06
        /// returns shouldLogout false and a zero remainningTime.
        /// </summary>
        public IActionResult GetPayrollScreenTime()
        {
            bool isFirstTimeCheck = false;
            bool shouldLogout = false;
            TimeSpan remainningTime = new TimeSpan();
            var logonHRDetail = HttpContext.Session.GetLogonHRDetail();

            if (!logonHRDetail.LastPayrollViewedDate.HasValue)
            {
                isFirstTimeCheck = true;
                // Double.Parse throws when the setting is not a number, so a bad setting fails
                // this request.
                logonHRDetail.LastPayrollViewedDate = DateTime.Now.AddMinutes(Double.Parse(SettingsHelper.Instance.PayrollDisplayDuration));
                HttpContext.Session.SetLogonHRDetail(logonHRDetail);
            }

            if (DateTime.Now < logonHRDetail.LastPayrollViewedDate)
            {
                if (isFirstTimeCheck)
                {
                    // On the first check the full duration is reported directly, instead of a
                    // value a few ticks short from subtracting the current time.
                    remainningTime = TimeSpan.FromMinutes(Double.Parse(SettingsHelper.Instance.PayrollDisplayDuration));
                }
                else
                {
                    remainningTime = logonHRDetail.LastPayrollViewedDate.Value - DateTime.Now;
                }

                shouldLogout = true;
            }

            return new JsonResult(new { shouldLogout, remainningTime });
        }

        /// <summary>
        /// Returns the payslip as base64 text. The yearEnd and monthEnd values are placed in the
        /// query as they are (0 by default, empty text when null), and pw is added only when it is
        /// not null.
        /// </summary>
        public async Task<JsonResult> GetPayrollPayslip(string company, string code, int year, int month, int? yearEnd = 0, int? monthEnd = 0, string pw = null)
        {
            Response.Headers["Cache-Control"] = "no-cache, no-store, must-revalidate"; // HTTP 1.1.
            Response.Headers["Pragma"] = "no-cache"; // HTTP 1.0.
            Response.Headers["Expires"] = "0"; // Proxies.
            Response.Headers["Content-Disposition"] = "inline; filename=Payslip.pdf";

            var testUtil = new WebApiTestUtils();
            var authenticationHeaderParams = testUtil.GetAuthenticationHeaderParams(HttpContext.Session);

            string url = TestConstants.WebApiURL + "/api/v1/payroll/me/payroll_payslip?company=" + company + "&code=" + code + "&year=" + year + "&month=" + month + "&yearEnd=" + yearEnd + "&monthEnd=" + monthEnd;
            if (pw != null)
            {
                url = url + "&pw=" + pw;
            }
            RestRequestParameter parameter = new RestRequestParameter(url, HttpMethod.Get, null, null, "message", authenticationHeaderParams);
            RestServiceCallResponse response = await client.CallRestServiceAsync<string>(parameter);

            // On failure the employee id is logged and an AjaxResponseModel with IsSuccessful
            // false is returned in place of the payslip text, so callers must handle both shapes.
            if (!response.HasSucceeded)
            {
                _logger.LogError($"{HttpContext.Session.GetLogonHRDetail().EmployeeId} OZLUKID'li çalışan için bordro zarfı alınırken hata oluştu: {response.Error?.Message}", "GetPayrollPayslip");
                return Json(new AjaxResponseModel { IsSuccessful = false, Message = response.Error?.Message });
            }

            string result = (string)response.ResultObject;
            // The API result arrives as a quoted string. Removing the quote characters leaves the
            // bare base64 text, which PayrollPayslipForIE decodes from the same endpoint.
            result = result.Replace("\"", "");

            return Json(result);
        }

        /// <summary>
        /// Sends the same request as GetPayrollPayslip but returns the decoded PDF bytes as a file.
        /// On failure it shows an error notification and redirects to List.
        /// </summary>
        public async Task<ActionResult> PayrollPayslipForIE(string company, string code, int year, int month, int? yearEnd = 0, int? monthEnd = 0, string pw = null)
        {
            Response.Headers["Cache-Control"] = "no-cache, no-store, must-revalidate"; // HTTP 1.1.
            Response.Headers["Pragma"] = "no-cache"; // HTTP 1.0.
            Response.Headers["Expires"] = "0"; // Proxies.
            Response.Headers["Content-Disposition"] = "inline; filename=Payslip.pdf";

            var testUtil = new WebApiTestUtils();
            var authenticationHeaderParams = testUtil.GetAuthenticationHeaderParams(HttpContext.Session);

            string url = TestConstants.WebApiURL + "/api/v1/payroll/me/payroll_payslip?company=" + company + "&code=" + code + "&year=" + year + "&month=" + month + "&yearEnd=" + yearEnd + "&monthEnd=" + monthEnd;
            if (pw != null)
            {
                url = url + "&pw=" + pw;
            }
            RestRequestParameter parameter = new RestRequestParameter(url, HttpMethod.Get, null, null, "message", authenticationHeaderParams);
            RestServiceCallResponse response = await client.CallRestServiceAsync<string>(parameter);
            if (!response.HasSucceeded)
            {
                AddErrorNotification(response.Error?.Message);
                return RedirectToAction("List", "Finance");
            }

            string result = (string)response.ResultObject;
            result = result.Replace("\"", "");

            // Convert.FromBase64String throws when the text is not valid base64 after the quotes
            // are removed.
            Byte[] byteArrayResult = Convert.FromBase64String(result);

            return File(byteArrayResult, "application/pdf");
        }
        /// <summary>
        /// The period is given as two year/month pairs that are passed straight into the query, and
        /// the agreement info DTO is returned as JSON.
        /// </summary>
        public async Task<JsonResult> GetPayrollAgreementStatus(int firstYear, int firstMonth, int secondYear, int secondMonth)
        {
            var testUtil = new WebApiTestUtils();
            var authenticationHeaderParams = testUtil.GetAuthenticationHeaderParams(HttpContext.Session);
            RestRequestParameter parameter = new RestRequestParameter(TestConstants.WebApiURL + "/api/v1/payroll/me/get_payroll_agreement_status?firstYear=" + firstYear + "&firstMonth=" + firstMonth + "&secondYear=" + secondYear + "&secondMonth=" + secondMonth,
                HttpMethod.Get, null, null, "message", authenticationHeaderParams);
            RestServiceCallResponse response = await client.CallRestServiceAsync<PayrollAgreementInfoDTO>(parameter);
            PayrollAgreementInfoDTO result = (PayrollAgreementInfoDTO)response.ResultObject;

            return Json(result);
        }
        /// <summary>
        /// Posts the same period to the API and returns only whether the call succeeded. The
        /// response body is not returned.
        /// </summary>
        public async Task<JsonResult> SetPayrollAgreementStatus(int firstYear, int firstMonth, int secondYear, int secondMonth)
        {
            var testUtil = new WebApiTestUtils();
            var authenticationHeaderParams = testUtil.GetAuthenticationHeaderParams(HttpContext.Session);
            RestRequestParameter parameter = new RestRequestParameter(TestConstants.WebApiURL + "/api/v1/payroll/me/set_payroll_agreement_status?firstYear=" + firstYear + "&firstMonth=" + firstMonth + "&secondYear=" + secondYear + "&secondMonth=" + secondMonth,
                HttpMethod.Post, null, null, "message", authenticationHeaderParams);
            RestServiceCallResponse response = await client.CallRestServiceAsync<StatusCodeResult>(parameter);

            return Json(response.HasSucceeded);
        }
        #endregion
    }
}
