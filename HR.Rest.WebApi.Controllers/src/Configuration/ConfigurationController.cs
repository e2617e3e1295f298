/*
 * Serves two configuration reads: the product configuration, and a B2E view model that tells a
 * client which modules, tabs and actions to show to the logged-in employee. To build the view
 * model, each module whose license check passes fills its section through its own business object,
 * and some tabs are switched by settings flags. Sections whose license is absent are left as the
 * new view model created them. Menu visibility is worked out from tabs set just before it, so the
 * order of the steps matters. Scheduler and personal information are filled on every call.
 */
using System.Web.Http;
using System.Web.Http.Description;
using HR.Rest.Core.Base;
using HR.Rest.Core.Helpers;
using Dorlevel.HR.Business.Interfaces.Api.Configuration;
using Dorlevel.HR.DTO.Api.B2E.ViewData;
using Dorlevel.HR.DTO.Api.Configuration;
using Dorlevel.HR.Lib;
using Dorlevel.HR.Lib.Helpers.B2E;
using Dorlevel.HR.Business.Adapters.Absence;
using Dorlevel.HR.Business.Interfaces.Api.Education;
using Dorlevel.HR.Business.Interfaces.Api.Debit;
using Dorlevel.HR.Business.Adapters.SuggestionComplaint;
using Dorlevel.HR.Business.Interfaces.Recruit;
using Dorlevel.HR.Business.Interfaces.Api.B2E;
using ObreVio.Objects.Domain.Configuration;
using ObreVio.Objects.UI.ViewData;

namespace HR.Rest.WebApi.Controllers.v1.Configuration
{
    [RoutePrefix("api/v1/configuration")]
    public class ConfigurationController : BaseApiController
    {

        #region Businesses

        /// <summary>
        /// Each injected business object supplies one section of the view model, apart from the
        /// configuration business, which serves the product configuration.
        /// </summary>
        private readonly IConfigurationBusiness _configurationBusiness;
        private readonly ILeaveBusinessAdapter _leaveBusinessAdapter;
        private readonly IEducationBusiness _educationBusiness;
        private readonly IDebitMaterialBusiness _debitMaterialBusiness;
        private readonly ISuggestionComplaintBusinessAdapter _suggestionComplaintBusinessAdapter;
        private readonly IAdvertisementBusiness _advertisementBusiness;
        private readonly ISurveyTestBusiness _surveyTestBusiness;
        private readonly ISchedulerBusiness _schedulerBusiness;
        private readonly IB2EPersonalInformationBusiness _personalInformationBusiness;

        public ConfigurationController(IConfigurationBusiness configurationBusiness,
            ILeaveBusinessAdapter leaveBusinessAdapter,
            IEducationBusiness educationBusiness,
            IDebitMaterialBusiness debitMaterialBusiness,
            ISuggestionComplaintBusinessAdapter suggestionComplaintBusinessAdapter,
            IAdvertisementBusiness advertisementBusiness,
            ISurveyTestBusiness surveyTestBusiness,
            ISchedulerBusiness schedulerBusiness,
            IB2EPersonalInformationBusiness personalInformationBusiness)
        {
            _configurationBusiness = configurationBusiness;
            _leaveBusinessAdapter = leaveBusinessAdapter;
            _educationBusiness = educationBusiness;
            _debitMaterialBusiness = debitMaterialBusiness;
            _suggestionComplaintBusinessAdapter = suggestionComplaintBusinessAdapter;
            _advertisementBusiness = advertisementBusiness;
            _surveyTestBusiness = surveyTestBusiness;
            _schedulerBusiness = schedulerBusiness;
            _personalInformationBusiness = personalInformationBusiness;
        }

        #endregion

        #region Business Instances

        [Route("web_api_product_conf")]
        [ResponseType(typeof(WebApiProductConfDTO))]
        public IHttpActionResult GetWebApiProductConf()
        {
            var result = _configurationBusiness.GetWebApiProductConf();
            return Ok(result);
        }

        [Route("b2e_view_data")]
        [ResponseType(typeof(B2EViewData))]
        public IHttpActionResult GetB2EViewData()
        {
            // The employee id comes from the authenticated login rather than from the request, so
            // the view data always belongs to the caller.
            var employeeId = AuthInfo.LoginInfo.EmployeeId;
            var result = GetB2EViewData(employeeId);
            return Ok(result);
        }

        private B2EViewData GetB2EViewData(int employeeId)
        {
            // Sections not assigned below keep whatever this new instance sets up for them.
            var result = new B2EViewData();

            if (LicenseHelper.CheckAbsenceManLicense())
            {
                // The leave section is replaced by the adapter result, so both team-filter flags
                // have to be set after this assignment; they follow the organisation license, not
                // the absence license.
                result.Leave = _leaveBusinessAdapter.GetB2EViewData(employeeId);
                result.Leave.MyTeamCalenderFilterVisible = LicenseHelper.CheckOrganizationManLicense();
                result.Leave.MyTeamAbsenteeRequestFilterVisible = LicenseHelper.CheckOrganizationManLicense();
            }

            if (LicenseHelper.CheckEducationLicense())
            {
                result.Education = _educationBusiness.GetB2EViewData(employeeId);
            }

            if (LicenseHelper.CheckPerformanceLicense())
            {
                // No business call is made for performance; the waiting-evaluation tab is switched
                // on, and the menu item then takes whatever HasVisibleTabs reports for the
                // section.
                result.Performance.WaitingEvaluationOperationsTab.Visible = true;
                result.Performance.MenuItem.Visible = B2EViewDataHelper.HasVisibleTabs(result.Performance);
            }

            if (LicenseHelper.CheckDebitManLicense())
            {
                result.Debit = _debitMaterialBusiness.GetB2EViewData(employeeId);
            }

            if (LicenseHelper.CheckOrganizationManLicense())
            {
                // The organisation chart tab needs both the organisation license and the settings
                // flag.
                result.Organisation.OrganisationChartTab.Visible = SettingsHelper.Instance.ShowOrganizationChartOnB2E;
            }

            if (LicenseHelper.CheckRecruitLicense())
            {
                result.Organisation.RecruitmentTab.Visible = SettingsHelper.Instance.ShowPerRequestOnB2E;
            }
            // Worked out outside both license blocks and after them, so it sees tabs set by either
            // block; if neither license is present, the tabs keep their initial state.
            result.Organisation.MenuItem.Visible = B2EViewDataHelper.HasVisibleTabs(result.Organisation);

            // Payroll needs both the setting and the product switch; for example, a true setting
            // with IsPayrollOn false hides both the payroll tab and the payslip action.
            var payrollVisible = SettingsHelper.Instance.ShowEmployeePayrollOnB2E && ProductConf.IsPayrollOn;
            // The advance tab needs both ShowAdvanceOnB2E and OpenAdvanceUsing.
            result.Finance.MyAdvanceRequestsTab.Visible = SettingsHelper.Instance.ShowAdvanceOnB2E && SettingsHelper.Instance.OpenAdvanceUsing;
            result.Finance.MyPayrollTab.Visible = payrollVisible;
            // Evaluated only after both finance tabs are set, so the menu reflects them.
            result.Finance.MenuItem.Visible = B2EViewDataHelper.HasVisibleTabs(result.Finance);

            // Copies the tab value, so this line must stay after the tab is assigned.
            result.Finance.AddAdvanceRequestActionVisible = result.Finance.MyAdvanceRequestsTab.Visible;
            result.Finance.PayslipActionVisible = payrollVisible;

            if (LicenseHelper.CheckSuggestionComplaintLicense())
            {
                result.SuggestionComplaint = _suggestionComplaintBusinessAdapter.GetB2EViewData(employeeId);

            }

            // Advertisements depend on the recruit portal license, not on the recruit license
            // checked above.
            if (LicenseHelper.CheckRecruitPortalLicense())
            {
                result.Advertisement = _advertisementBusiness.GetB2EViewData(employeeId);
            }
            if (LicenseHelper.CheckSurveyTestLicense())
            {
                result.Survey = _surveyTestBusiness.GetB2EViewData(employeeId);
            }
            // Scheduler and personal information have no license check and are filled on every
            // request.
            result.Scheduler = _schedulerBusiness.GetB2EViewData(employeeId);
            result.PersonalInformation = _personalInformationBusiness.GetB2EViewData(employeeId);
            return result;
        }
        #endregion
    }
}
