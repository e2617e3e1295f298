/*
 * Tests the payroll controller and the configuration, settings, version and culture controllers on
 * the shared host, acting as the worker. Several of these actions read process-wide state
 * (SettingsHelper.Instance, ProductConf, the language context), so each test switches that state
 * only inside try and puts it back in finally where it can. Payslips and settings are seeded with
 * HostFixture.Save before the controllers are called.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Net;
using System.Text;
using System.Web.Http.Results;
using Dorlevel.Framework.Resource;
using Dorlevel.HR.Business.Adapters.Finance;
using Dorlevel.HR.DTO.Api.Configuration;
using Dorlevel.HR.Entity.Payroll;
using Dorlevel.HR.Lib;
using HR.Rest.WebApi.Controllers.v1.Configuration;
using HR.Rest.WebApi.Controllers.v1.Culture;
using HR.Rest.WebApi.Controllers.v1.Finance;
using HR.Rest.WebApi.Controllers.v1.Settings;
using ObreVio.Objects.Domain;
using ObreVio.Objects.Domain.Configuration;
using ObreVio.Objects.Domain.Finance;
using ObreVio.Objects.Enums.PayrollIntegration;
using ObreVio.Objects.UI.ViewData;
using Xunit;

namespace HRModules.Tests
{
    /// <summary>Payslips and their agreement; the product configuration, licence-driven view data, settings, version and culture.</summary>
    public class PayrollAndConfigurationTests : IClassFixture<HostFixture>
    {
        private readonly HostFixture _host;

        public PayrollAndConfigurationTests(HostFixture host)
        {
            _host = host;
        }

        private static T Ok<T>(System.Web.Http.IHttpActionResult result) => Assert.IsType<OkNegotiatedContentResult<T>>(result).Content;

        [Fact]
        public void Payroll_periods_payslips_and_the_agreement_of_two_months()
        {
            // Two payslips for the worker, January and February 2030, both with company "1" and
            // code "P081".
            HostFixture.Save(new PayslipEntity { Id = 1, EmployeeId = HostFixture.Worker, Company = "1", Code = "P081", Year = 2030, Month = 1, Content = "Net 1000" });
            HostFixture.Save(new PayslipEntity { Id = 2, EmployeeId = HostFixture.Worker, Company = "1", Code = "P081", Year = 2030, Month = 2, Content = "Net 1100" });
            var payroll = _host.Controller<PayrollController>("payroll/me");

            // A shared setting, switched on only for this call and switched back off in finally so
            // other tests see it off.
            SettingsHelper.Instance.ShowEmployeePayrollOnB2E = true;
            try
            {
                var info = Ok<PayrollDTO>(payroll.GetPayrollInfo());
                // Periods come newest first: February, then January.
                Assert.Equal(new[] { 2, 1 }, info.PayrollPeriods.Select(p => p.Month));
            }
            finally { SettingsHelper.Instance.ShowEmployeePayrollOnB2E = false; }

            // The range January to February 2030 comes back as base64; the decoded bytes must
            // start with the PDF header.
            var pdf = Convert.FromBase64String(Ok<string>(payroll.GetPayrollPayslip("1", "P081", 2030, 1, 2030, 2)));
            Assert.StartsWith("%PDF", Encoding.ASCII.GetString(pdf, 0, 4));
            // An unknown payslip code throws instead of returning an error result.
            Assert.Throws<KeyNotFoundException>(() => payroll.GetPayrollPayslip("1", "P999", 2030, 1));

            Assert.False(Ok<PayrollAgreementInfoDTO>(payroll.GetPayrollAgreementStatus(2030, 1, 2030, 2)).Confirmation);
            // Agreeing to January to February answers 201 Created.
            Assert.Equal(HttpStatusCode.Created, Assert.IsType<StatusCodeResult>(payroll.SetPayrollAgreementStatus(2030, 1, 2030, 2)).StatusCode);
            Assert.True(Ok<PayrollAgreementInfoDTO>(payroll.GetPayrollAgreementStatus(2030, 1, 2030, 2)).Confirmation);
            // The agreement belongs to that exact range, so February to March is still not agreed.
            Assert.False(Ok<PayrollAgreementInfoDTO>(payroll.GetPayrollAgreementStatus(2030, 2, 2030, 3)).Confirmation);
            // Setting the same range again through the adapter returns 0.
            Assert.Equal(0, _host.Resolve<IPayrollBusinessAdapter>().SetPayrollAgreementStatus(HostFixture.Worker, 2030, 1, 2030, 2));
        }

        [Fact]
        public void Configuration_and_view_data_follow_the_product_and_the_licence_which_refuses_every_module()
        {
            // ProductConf is static and is not reset here, so later tests see these flags.
            ProductConf.IsDorlevel = true;
            ProductConf.IsPayrollOn = false;
            var conf = (WebApiProductConfDTO)Ok<object>(_host.Controller<ConfigurationController>("configuration/web_api_product_conf").GetWebApiProductConf());
            // Dorlevel without payroll gives the DorlevelWithoutPayroll integration mode.
            Assert.Equal(new object[] { true, false, PayrollModeEnum.DorlevelWithoutPayroll }, new object[] { conf.IsDorlevel, conf.IsDorlevelPayroll, conf.PayrollIntegrationMode });

            // The chained assignment sets both advance settings to true; the finally block sets
            // both back to false.
            SettingsHelper.Instance.ShowAdvanceOnB2E = SettingsHelper.Instance.OpenAdvanceUsing = true;
            try
            {
                var viewData = Ok<B2EViewData>(_host.Controller<ConfigurationController>("configuration/b2e_view_data").GetB2EViewData());
                // Unlicensed sections keep their defaults; the advance tab follows the settings alone.
                Assert.False(viewData.Performance.MenuItem.Visible);
                Assert.False(viewData.Education.MenuItem.Visible);
                Assert.True(viewData.Finance.MyAdvanceRequestsTab.Visible && viewData.Finance.MenuItem.Visible && viewData.Finance.AddAdvanceRequestActionVisible);
                // The payroll tab stays hidden, since ShowEmployeePayrollOnB2E is off here.
                Assert.False(viewData.Finance.MyPayrollTab.Visible);
            }
            finally { SettingsHelper.Instance.ShowAdvanceOnB2E = SettingsHelper.Instance.OpenAdvanceUsing = false; }
        }

        [Fact]
        public void Settings_version_and_culture()
        {
            HostFixture.Save(new SettingsDTO { Name = "B2EInitialLanguage", Value = "en-US" });
            HostFixture.Save(new SettingsDTO { Name = "MobileLogo", Value = "yes" });
            var settings = _host.Controller<SettingsController>("setting_service");
            Assert.Equal("en-US", Ok<object>(settings.Get("B2EInitialLanguage")));
            // Only MobileLogo is in the mobile list, so B2EInitialLanguage is left out of it.
            Assert.Equal(new[] { "MobileLogo" }, ((List<SettingsDTO>)Ok<object>(settings.GetMobile())).Select(x => x.Name));
            // This reads the same row as Get("B2EInitialLanguage"), but returns the whole settings
            // record.
            Assert.Equal("en-US", ((SettingsDTO)Ok<object>(settings.GetB2EInitialLanguageSettingFromDB())).Value);

            Assert.StartsWith("Dorlevel", Ok<VersionInfoDTO>(_host.Controller<VersionController>("version").Version()).Product);

            var culture = _host.Controller<CultureController>("culture");
            Assert.True(Ok<bool>(culture.IsCultureValid("en-US")));
            Assert.False(Ok<bool>(culture.IsCultureValid("xx-XX")));
            // An unknown culture throws instead of returning a failure result.
            Assert.ThrowsAny<Exception>(() => culture.ChangeLanguage("xx-XX"));
            // The language context is shared, so the current culture is saved here and restored in
            // finally.
            var before = NLanguageResourceManager.GetLanguageContext().CurrentCulture;
            try
            {
                Assert.IsType<OkResult>(culture.ChangeLanguage("tr-TR"));
                Assert.Equal("tr-TR", NLanguageResourceManager.GetLanguageContext().CurrentCulture.Name);
                // Changing the language also writes it into the logon details under "Language".
                Assert.Equal("tr-TR", LogonDetail.Current.KeyValuePairs["Language"].ToString());
            }
            finally { NLanguageResourceManager.GetLanguageContext().SetCurrentLanguage(before); }
        }
    }
}
