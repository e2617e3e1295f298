/*
 * Serves an employee's personal-information page. The GET action fills one view model by making
 * eight web API calls in turn, one per section. Each fetch builds authentication headers from the
 * session, calls its endpoint and keeps a default DTO if the call fails. Several fetches then
 * replace null nested objects with empty ones. The POST action saves identity and communication
 * every time, and saves other sections only when settings enable them. It collects every response,
 * shows a single success or error notification and redirects back to the GET action. All calls
 * share the REST client and localizer fields set in the constructor.
 */
using ObreVio.Services.Client;
using ObreVio.B2E.UI.Controllers.Converters;
using ObreVio.B2E.UI.CustomLocalizationServices;
using ObreVio.B2E.UI.Extensions;
using ObreVio.Objects;
using ObreVio.Objects.Attributes;
using ObreVio.Objects.Domain.B2E;
using ObreVio.Objects.Domain.Base;
using ObreVio.Objects.Domain.Common;
using ObreVio.Objects.Domain.Employee;
using ObreVio.Objects.Domain.Geographical;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Microsoft.Extensions.Logging;
using Newtonsoft.Json;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;

using RestAPIManagement = ObreVio.Services.Client.RestServiceClient;

namespace ObreVio.B2E.UI.Controllers.HRController
{
    [LMenuItemName("PersonalInformation")]
    [Authorize]
    public partial class PersonalInformationController : LHrController
    {

        /// <summary>
        /// The title is looked up through the localizer on each read, so it follows the current
        /// culture rather than being a fixed string.
        /// </summary>
        public override string PageTitle
        {
            get
            {
                return (string)_localizer.Get("PersonalInformation");
            }
        }

        public override string IconClass
        {
            get
            {
                return "logo-single-man-circle-alternate";
            }
        }

        /// <summary>
        /// Turns off the add-leave button that the base controller would otherwise offer on this
        /// page.
        /// </summary>
        public override bool IsAddLeaveButtonEnable => false;

        public PersonalInformationController(IControllerLocalizerService localizer, ILogger<PersonalInformationController> logger)
            : base(logger)
        {
            // Each controller instance creates its own REST client, and every fetch and save
            // method below sends its request through this one field.
            client = new RestAPIManagement();
            _localizer = localizer;
            _pagedResultToDataSourceResultConverter = new PagedResultToDataSourceResultConverter();
        }

        /// <summary>
        /// GET action that assembles the page model section by section, awaiting each call before
        /// starting the next.
        /// </summary>
        public async Task<IActionResult> EditPersonalInfo()
        {
            var viewModel = new PersonalInformationRootDTO();

            // The employee id comes from the logon detail kept in session, not from the request,
            // so it always reflects the signed-in user.
            viewModel.EmployeeId = HttpContext.Session.GetLogonHRDetail().EmployeeId;
            viewModel.ShowPersonalInfoOnB2E = SettingsHelper.Instance.ShowPersonalInfoOnB2E;

            // Each of these calls returns a usable object even when its API call fails, so the
            // view always receives all eight sections.
            viewModel.EmployeeProfileCard = await GetEmployeeProfileCardAsync();
            viewModel.EmployeePosition = await GetEmployeePositionAsync();
            viewModel.IdentityRoot = await GetIdentityRootAsync();
            viewModel.CommunicationRoot = await GetCommunicationRootAsync();
            viewModel.ForeignLanguagesRoot = await GetForeignLanguagesRootAsync();
            viewModel.BankAccountsRoot = await GetBankAccountsRootAsync();
            viewModel.BodySizesRoot = await GetBodySizesRootAsync();
            viewModel.StudyRoot = await GetStudyRootAsync();
            return View(viewModel);
        }

        #region Data Retrieval

        /// <summary>
        /// Starting with the no-photo content means the card still has a photo when the API fails
        /// or returns nothing.
        /// </summary>
        private async Task<EmployeeProfileCardDTO> GetEmployeeProfileCardAsync()
        {
            EmployeeProfileCardDTO employeeProfileCard = new EmployeeProfileCardDTO() { Photo = Lib.Constants.LWebConstants.NoPhotoContent };

            WebApiTestUtils utils = new WebApiTestUtils();
            Dictionary<string, List<string>> header = utils.GetAuthenticationHeaderParams(HttpContext.Session);

            RestRequestParameter employeeProfileCardparams = new RestRequestParameter(TestConstants.WebApiURL + "/api/v1/employees/employee_profile_card", HttpMethod.Get, null, null, "message",
                                                   header);

            RestServiceCallResponse response;

            response = await client.CallRestServiceAsync<EmployeeProfileCardDTO>(employeeProfileCardparams);
            // Both success and a non-null result are required here, so a successful but empty
            // response keeps the default card.
            if (response.HasSucceeded && response.ResultObject != null)
                employeeProfileCard = (EmployeeProfileCardDTO)response.ResultObject;

            return employeeProfileCard;
        }

        private async Task<EmployeePositionDTO> GetEmployeePositionAsync()
        {
            EmployeePositionDTO employeePosition = new EmployeePositionDTO();
            
            WebApiTestUtils utils = new WebApiTestUtils();
            Dictionary<string, List<string>> header = utils.GetAuthenticationHeaderParams(HttpContext.Session);

            RestRequestParameter employeePositionparams = new RestRequestParameter(TestConstants.WebApiURL + "/api/v1/employees/employee_position", HttpMethod.Get, null, null, "message",
                                                   header);

            RestServiceCallResponse response;

            response = await client.CallRestServiceAsync<EmployeePositionDTO>(employeePositionparams);
            if (response.HasSucceeded && response.ResultObject != null)
                employeePosition = (EmployeePositionDTO)response.ResultObject;

            return employeePosition;
        }

        /// <summary>
        /// Fetches the identity root, which holds a Real and a Temp copy of the identity data, and
        /// patches nulls in both.
        /// </summary>
        private async Task<B2EIdentityRootDTO> GetIdentityRootAsync()
        {
            B2EIdentityRootDTO root = new B2EIdentityRootDTO();

            WebApiTestUtils utils = new WebApiTestUtils();
            Dictionary<string, List<string>> header = utils.GetAuthenticationHeaderParams(HttpContext.Session);

            RestRequestParameter employeeIdentityparams = new RestRequestParameter(TestConstants.WebApiURL + "/api/v1/b2eidentity/root", HttpMethod.Get, null, null, "message",
                                                   header);

            RestServiceCallResponse response;

            response = await client.CallRestServiceAsync<B2EIdentityRootDTO>(employeeIdentityparams);
            // Only HasSucceeded is checked here, unlike the profile card and position fetches,
            // which also test ResultObject for null.
            if (response.HasSucceeded)
                root = (B2EIdentityRootDTO)response.ResultObject;

            // Both copies are patched so later reads of members such as Country.Code or
            // CountryOfBirth.Code find an object instead of null.
            HandleNullValues(root.Real);
            HandleNullValues(root.Temp);

            return root;
        }

        /// <summary>
        /// Each null reference is replaced with an empty object, and the passport city with an
        /// empty string, while any value already present is kept unchanged.
        /// </summary>
        private void HandleNullValues(B2EIdentityDTO dto)
        {
            dto.Country = dto.Country ?? new CountryDTO();
            dto.CountryOfBirth = dto.CountryOfBirth ?? new CountryDTO();
            dto.PassportCityName = dto.PassportCityName ?? string.Empty;
        }

        /// <summary>
        /// Same fetch pattern as identity, for communication data, again patching both the Real and
        /// the Temp copy.
        /// </summary>
        private async Task<B2ECommunicationRootDTO> GetCommunicationRootAsync()
        {
            B2ECommunicationRootDTO root = new B2ECommunicationRootDTO();

            WebApiTestUtils utils = new WebApiTestUtils();
            Dictionary<string, List<string>> header = utils.GetAuthenticationHeaderParams(HttpContext.Session);

            RestRequestParameter b2eCommsparams = new RestRequestParameter(TestConstants.WebApiURL + "/api/v1/b2ecommunication/root", HttpMethod.Get, null, null, "message",
                                                   header);

            RestServiceCallResponse response;

            response = await client.CallRestServiceAsync<B2ECommunicationRootDTO>(b2eCommsparams);
            if (response.HasSucceeded)
                root = (B2ECommunicationRootDTO)response.ResultObject;

            HandleNullValues(root.Real);
            HandleNullValues(root.Temp);

            return root;
        }

        /// <summary>
        /// Home and other addresses each have country, city, town and locality parts, and any
        /// missing part becomes an empty DTO.
        /// </summary>
        private void HandleNullValues(B2ECommunicationDTO dto)
        {
            dto.HomeCountry = dto.HomeCountry ?? new CountryDTO();
            dto.HomeCity = dto.HomeCity ?? new CityDTO();
            dto.HomeTown = dto.HomeTown ?? new TownDTO();
            dto.HomeLocality = dto.HomeLocality ?? new LocalityDTO();
            dto.OtherCountry = dto.OtherCountry ?? new CountryDTO();
            dto.OtherCity = dto.OtherCity ?? new CityDTO();
            dto.OtherTown = dto.OtherTown ?? new TownDTO();
            dto.OtherLocality = dto.OtherLocality ?? new LocalityDTO();
        }

        /// <summary>
        /// Fetches the foreign-language root, then patches every language slot it contains.
        /// </summary>
        private async Task<B2EForeignLanguagesRootDTO> GetForeignLanguagesRootAsync()
        {
            B2EForeignLanguagesRootDTO root = new B2EForeignLanguagesRootDTO();

            WebApiTestUtils utils = new WebApiTestUtils();
            Dictionary<string, List<string>> header = utils.GetAuthenticationHeaderParams(HttpContext.Session);

            RestRequestParameter b2ELAnsparams = new RestRequestParameter(TestConstants.WebApiURL + "/api/v1/b2eforeignlanguage/root", HttpMethod.Get, null, null, "message",
                                                   header);

            RestServiceCallResponse response;

            response = await client.CallRestServiceAsync<B2EForeignLanguagesRootDTO>(b2ELAnsparams);
            if (response.HasSucceeded)
                root = (B2EForeignLanguagesRootDTO)response.ResultObject;

            HandleNullValues(root);

            return root;
        }

        /// <summary>
        /// Three language slots, each with a Real and a Temp copy, make six DTOs to patch.
        /// </summary>
        private void HandleNullValues(B2EForeignLanguagesRootDTO root)
        {
            HandleNullValues(root.Language1.Real);
            HandleNullValues(root.Language2.Real);
            HandleNullValues(root.Language3.Real);
            HandleNullValues(root.Language1.Temp);
            HandleNullValues(root.Language2.Temp);
            HandleNullValues(root.Language3.Temp);
        }

        /// <summary>
        /// Declared static because it touches only the passed DTO, which gets an empty language and
        /// empty general, reading, writing and speaking levels where they are missing.
        /// </summary>
        private static void HandleNullValues(B2EForeignLanguageDTO dto)
        {
            dto.Language = dto.Language ?? new LanguageDTO();
            dto.GeneralLevel = dto.GeneralLevel ?? new ForeignLanguageLevelDTO();
            dto.ReadingLevel = dto.ReadingLevel ?? new ForeignLanguageLevelDTO();
            dto.WritingLevel = dto.WritingLevel ?? new ForeignLanguageLevelDTO();
            dto.SpeakingLevel = dto.SpeakingLevel ?? new ForeignLanguageLevelDTO();
        }

        /// <summary>
        /// Fetches bank accounts and patches all five account slots through the overloads below.
        /// </summary>
        private async Task<B2EBankAccountsRootDTO> GetBankAccountsRootAsync()
        {
            B2EBankAccountsRootDTO root = new B2EBankAccountsRootDTO();

            WebApiTestUtils utils = new WebApiTestUtils();
            Dictionary<string, List<string>> header = utils.GetAuthenticationHeaderParams(HttpContext.Session);

            RestRequestParameter b2eBankAccountsparams = new RestRequestParameter(TestConstants.WebApiURL + "/api/v1/b2ebankaccount/root", HttpMethod.Get, null, null, "message",
                                                   header);

            RestServiceCallResponse response;

            response = await client.CallRestServiceAsync<B2EBankAccountsRootDTO>(b2eBankAccountsparams);
            if (response.HasSucceeded)
                root = (B2EBankAccountsRootDTO)response.ResultObject;

            HandleNullValues(root);

            return root;
        }

        /// <summary>
        /// Body sizes get no null patching after the fetch; the result is returned as the API sent
        /// it.
        /// </summary>
        private async Task<B2EBodySizesRootDTO> GetBodySizesRootAsync()
        {
            B2EBodySizesRootDTO root = new B2EBodySizesRootDTO();

            WebApiTestUtils utils = new WebApiTestUtils();
            Dictionary<string, List<string>> header = utils.GetAuthenticationHeaderParams(HttpContext.Session);

            RestRequestParameter b2eBodySizesparams = new RestRequestParameter(TestConstants.WebApiURL + "/api/v1/b2ebodysizes/root", HttpMethod.Get, null, null, "message",
                                                   header);

            RestServiceCallResponse response;

            response = await client.CallRestServiceAsync<B2EBodySizesRootDTO>(b2eBodySizesparams);
            if (response.HasSucceeded)
                root = (B2EBodySizesRootDTO)response.ResultObject;

            return root;
        }

        /// <summary>
        /// Study data is also returned without null patching.
        /// </summary>
        private async Task<B2EStudyRootDTO> GetStudyRootAsync()
        {
            B2EStudyRootDTO root = new B2EStudyRootDTO();

            WebApiTestUtils utils = new WebApiTestUtils();
            Dictionary<string, List<string>> header = utils.GetAuthenticationHeaderParams(HttpContext.Session);

            RestRequestParameter b2eStudyparams = new RestRequestParameter(TestConstants.WebApiURL + "/api/v1/b2estudy/root", HttpMethod.Get, null, null, "message",
                                                   header);

            RestServiceCallResponse response;

            response = await client.CallRestServiceAsync<B2EStudyRootDTO>(b2eStudyparams);
            if (response.HasSucceeded)
                root = (B2EStudyRootDTO)response.ResultObject;

            return root;
        }

        /// <summary>
        /// Five fixed slots each go to the slot-level overload, which patches Real and Temp, so ten
        /// account DTOs are patched in total.
        /// </summary>
        private void HandleNullValues(B2EBankAccountsRootDTO root)
        {
            HandleNullValues(root.BankAccount1);
            HandleNullValues(root.BankAccount2);
            HandleNullValues(root.BankAccount3);
            HandleNullValues(root.BankAccount4);
            HandleNullValues(root.BankAccount5);
        }

        private void HandleNullValues(B2EBankAccountRootDTO dto)
        {
            HandleNullValues(dto.Real);
            HandleNullValues(dto.Temp);
        }

        private void HandleNullValues(B2EBankAccountDTO dto)
        {
            // A missing bank or agency becomes an empty bank or bank-branch DTO.
            dto.Bank = dto.Bank ?? new BankDTO();
            dto.Agency = dto.Agency ?? new BankBranchDTO();
        }

        #endregion
        
        #region Update Data

        /// <summary>
        /// POST action that saves each section in a fixed order and reports the result once, after
        /// all saves have run.
        /// </summary>
        [HttpPost]
        public async Task<IActionResult> EditPersonalInfo(PersonalInformationRootDTO model)
        {
            // Every save response is collected here, so one failure does not stop the saves that
            // follow it.
            IList<RestServiceCallResponse> results = new List<RestServiceCallResponse>();

            // Identity and communication are always saved, while the sections below depend on
            // settings flags.
            results.Add(await SaveOrUpdateIdentityAsync(model.IdentityRoot));
            results.Add(await SaveOrUpdateCommunicationAsync(model.CommunicationRoot));
            if (SettingsHelper.Instance.ShowForeignLanguageOnB2E)
                results.Add(await SaveOrUpdateForeignLanguageAsync(model.ForeignLanguagesRoot));
            // A visible bank account count of 0 skips the bank save, and any count of 1 or more
            // sends the whole bank-accounts root.
            if (SettingsHelper.Instance.B2EVisibleBankAccountCount > 0)
                results.Add(await SaveOrUpdateBankAccountAsync(model.BankAccountsRoot));
            if (SettingsHelper.Instance.ShowBodySizesOnB2E)
                results.Add(await SaveOrUpdateBodySizesAsync(model.BodySizesRoot));
            if (SettingsHelper.Instance.ShowStudyOnB2E)
                results.Add(await SaveOrUpdateStudyAsync(model.StudyRoot));

            SendChangeMailAsync();

            // Failures are filtered by HasSucceeded, and the filter is evaluated again by both Any
            // and First.
            var unsuccessfulResults = results.Where(i => !i.HasSucceeded);

            if (unsuccessfulResults.Any())
                AddErrorNotification((string)_localizer.Get("ErrorDuringOperation") + unsuccessfulResults.First().Error?.Message);
            else
                AddSuccessNotification((string)_localizer.Get("OperationSuccessful"));

            // Redirecting to the GET action reloads the page with data fetched fresh from the API
            // instead of re-rendering the posted model.
            return RedirectToAction("EditPersonalInfo", "PersonalInformation");
        }

        /// <summary>
        /// Only the Temp copy of the identity is posted, and its code fields are first derived from
        /// the selected country objects.
        /// </summary>
        private async Task<RestServiceCallResponse> SaveOrUpdateIdentityAsync(B2EIdentityRootDTO root)
        {
            var utils = new WebApiTestUtils();
            var authenticationHeaderParams = utils.GetAuthenticationHeaderParams(HttpContext.Session);

            // A missing country, a null code or a code of 0 all give a null CountryCode; for
            // example, an empty CountryDTO added by HandleNullValues ends up as null.
            root.Temp.CountryCode = root.Temp.Country == null || root.Temp.Country.Code == null || root.Temp.Country.Code == 0
                                    ? null
                                    : root.Temp.Country.Code;

            // Uses the same rule as the line above, but a nonzero birth-country code is stored as
            // its string form.
            root.Temp.CountryOfBirthCode = root.Temp.CountryOfBirth == null || root.Temp.CountryOfBirth.Code == null || root.Temp.CountryOfBirth.Code == 0
                                    ? null
                                    : root.Temp.CountryOfBirth.Code.ToString();

            // Serialization runs through Task.Run before the UTF-8 JSON body is built.
            string value = await Task.Run(() => JsonConvert.SerializeObject(root.Temp));
            StringContent content = new StringContent(value, Encoding.UTF8, "application/json");

            var requestParameter = new RestRequestParameter(TestConstants.WebApiURL + "/api/v1/b2eidentity", HttpMethod.Post, null, content, "message",
                                        authenticationHeaderParams);
            // The response goes back to the POST action, which checks its HasSucceeded flag.
            return await client.CallRestServiceAsync<StatusCodeResult>(requestParameter);
        }
        #endregion
    }
}
