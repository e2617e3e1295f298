/*
 * Loads location lists and several personal-information records for the current user from the web
 * API. Each method reads authentication header values from the session, builds a GET request, and
 * sends it through the controller's shared client. The three list methods form a chain: cities are
 * filtered by country code, towns by city code and localities by town code. So each choice feeds
 * the next lookup. The record methods start from a new default object and keep it whenever the
 * call does not succeed.
 */
using Kendo.Mvc.Extensions;
using ObreVio.Lib;
using ObreVio.Lib.Constants;
using ObreVio.Service.Client;
using ObreVio.Services.Client;
using ObreVio.B2E.UI.Models;
using ObreVio.Objects.Attributes;
using ObreVio.Objects.Domain.B2E;
using ObreVio.Objects.Domain.Employee;
using ObreVio.Objects.Domain.Geographical;
using ObreVio.Objects.UI;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.Localization;
using Microsoft.Extensions.Localization;
using Microsoft.Extensions.Options;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;

namespace ObreVio.B2E.UI.Controllers.HRController
{
    public partial class PersonalInformationController : LHrController
    {

        #region Report

        /// <summary>
        /// Requests the cities page and then filters it in memory by exact string equality between
        /// each city's CountryCode, converted with ToString, and countryCode. Cities outside the
        /// returned page are never considered.
        /// </summary>
        public async Task<JsonResult> GetCitiesList(string countryCode)
        {
            // A new helper is created on each call only to read the session's authentication
            // values into a header dictionary.
            WebApiTestUtils util = new WebApiTestUtils();

            // Headers come from the current HttpContext.Session, so each request carries whatever
            // authentication the caller's session holds.
            Dictionary<string, List<string>> authenticationParamDictionary = util.GetAuthenticationHeaderParams(HttpContext.Session);

            // The limit query value of 9999 asks the API for up to that many cities in one page,
            // because the filtering below only sees this single page.
            RestRequestParameter requestParameter = new RestRequestParameter(TestConstants.WebApiURL + "/api/v1/cities/", HttpMethod.Get, new Dictionary<string, List<string>>
            {
                { "limit", new List<string> { "9999" } }
            }, null, "message", authenticationParamDictionary);

            RestServiceCallResponse sendResult = await client.CallRestServiceAsync<PagedResultDto<CityDTO>>(requestParameter);

            // The result is cast straight to a paged city list with no HasSucceeded check, then
            // narrowed with Where and materialised with ToList before being serialised.
            var items = ((PagedResultDto<CityDTO>)sendResult.ResultObject).Items.Where(c => c.CountryCode.ToString() == countryCode).ToList();

            return Json(items);
        }

        /// <summary>
        /// Same pattern as GetCitiesList, applied to localities and keyed by townCode. It is the
        /// last step of the country, city, town and locality chain.
        /// </summary>
        public async Task<JsonResult> GetLocalitiesList(string townCode)
        {
            WebApiTestUtils util = new WebApiTestUtils();

            Dictionary<string, List<string>> authenticationParamDictionary = util.GetAuthenticationHeaderParams(HttpContext.Session);

            RestRequestParameter requestParameter = new RestRequestParameter(TestConstants.WebApiURL + "/api/v1/localities/", HttpMethod.Get, new Dictionary<string, List<string>>
            {
                { "limit", new List<string> { "9999" } }
            }, null, "message", authenticationParamDictionary);

            RestServiceCallResponse sendResult = await client.CallRestServiceAsync<PagedResultDto<LocalityDTO>>(requestParameter);

            // TownCode is converted with ToString before comparing, so the match is textual
            // equality with the townCode argument.
            var items = ((PagedResultDto<LocalityDTO>)sendResult.ResultObject).Items.Where(c => c.TownCode.ToString() == townCode).ToList();

            return Json(items);
        }

        /// <summary>
        /// Middle step of the chain: it returns towns whose CityCode matches cityCode, and each
        /// town's code can then be passed to GetLocalitiesList.
        /// </summary>
        public async Task<JsonResult> GetTownsList(string cityCode)
        {
            WebApiTestUtils util = new WebApiTestUtils();

            Dictionary<string, List<string>> authenticationParamDictionary = util.GetAuthenticationHeaderParams(HttpContext.Session);

            RestRequestParameter requestParameter = new RestRequestParameter(TestConstants.WebApiURL + "/api/v1/towns/", HttpMethod.Get, new Dictionary<string, List<string>>
            {
                { "limit", new List<string> { "9999" } }
            }, null, "message", authenticationParamDictionary);

            RestServiceCallResponse sendResult = await client.CallRestServiceAsync<PagedResultDto<TownDTO>>(requestParameter);

            // CityCode is compared with == directly, with no ToString call, unlike the country and
            // town filters.
            var items = ((PagedResultDto<TownDTO>)sendResult.ResultObject).Items.Where(c => c.CityCode == cityCode).ToList();

            return Json(items);
        }

        #endregion

        #region B2EBankAccounts

        public async Task<B2EBankAccountsRootDTO> GetB2EBankAccountsRoot()
        {
            WebApiTestUtils util = new WebApiTestUtils();

            // This default instance is what gets returned and passed to HandleNullValues when the
            // call does not succeed.
            B2EBankAccountsRootDTO b2EBankAccountsRootDTO = new B2EBankAccountsRootDTO();

            Dictionary<string, List<string>> authenticationParamDictionary = util.GetAuthenticationHeaderParams(HttpContext.Session);

            // Both the query and body arguments are null here, so the root endpoint is called
            // without paging parameters.
            RestRequestParameter requestParameter = new RestRequestParameter(TestConstants.WebApiURL + "/api/v1/b2ebankaccount/root", HttpMethod.Get, null, null, "message", authenticationParamDictionary);

            RestServiceCallResponse sendResult = await client.CallRestServiceAsync<B2EBankAccountsRootDTO>(requestParameter);

            // Only HasSucceeded is checked, so a successful response replaces the default object
            // with whatever ResultObject holds.
            if (sendResult.HasSucceeded)
            {
                b2EBankAccountsRootDTO = (B2EBankAccountsRootDTO)sendResult.ResultObject;
            }

            // HandleNullValues runs on both paths, so the default instance from a failed call is
            // processed too.
            HandleNullValues(b2EBankAccountsRootDTO);

            return b2EBankAccountsRootDTO;
        }

        #endregion

        #region B2ECommunication

        public async Task<B2ECommunicationRootDTO> GetB2ECommunicationRoot()
        {
            WebApiTestUtils util = new WebApiTestUtils();

            B2ECommunicationRootDTO b2ECommunicationRootDTO = new B2ECommunicationRootDTO();

            Dictionary<string, List<string>> authenticationParamDictionary = util.GetAuthenticationHeaderParams(HttpContext.Session);

            RestRequestParameter requestParameter = new RestRequestParameter(TestConstants.WebApiURL + "/api/v1/b2ecommunication/root", HttpMethod.Get, null, null, "message", authenticationParamDictionary);

            RestServiceCallResponse sendResult = await client.CallRestServiceAsync<B2ECommunicationRootDTO>(requestParameter);

            if (sendResult.HasSucceeded)
            {
                b2ECommunicationRootDTO = (B2ECommunicationRootDTO)sendResult.ResultObject;
            }

            // Real and Temp are passed separately, which means both members are read from the
            // object at this point.
            HandleNullValues(b2ECommunicationRootDTO.Real);
            HandleNullValues(b2ECommunicationRootDTO.Temp);

            return b2ECommunicationRootDTO;
        }

        #endregion

        #region B2EBodySizes

        public async Task<B2EBodySizesRootDTO> GetB2EBodySizesRoot()
        {
            WebApiTestUtils util = new WebApiTestUtils();

            B2EBodySizesRootDTO b2EBodySizesRootDTO = new B2EBodySizesRootDTO();

            Dictionary<string, List<string>> authenticationParamDictionary = util.GetAuthenticationHeaderParams(HttpContext.Session);

            RestRequestParameter requestParameter = new RestRequestParameter(TestConstants.WebApiURL + "/api/v1/b2ebodysizes/root", HttpMethod.Get, null, null, "message", authenticationParamDictionary);

            RestServiceCallResponse sendResult = await client.CallRestServiceAsync<B2EBodySizesRootDTO>(requestParameter);

            if (sendResult.HasSucceeded)
            {
                b2EBodySizesRootDTO = (B2EBodySizesRootDTO)sendResult.ResultObject;
            }

            // Unlike the bank account and communication roots, body sizes are returned without
            // passing through HandleNullValues.
            return b2EBodySizesRootDTO;
        }

        #endregion

        #region EmployeePosition

        /// <returns>
        /// Return EmployeePositionDTO
        /// </returns>
        public async Task<EmployeePositionDTO> GetEmployeePosition()
        {
            WebApiTestUtils util = new WebApiTestUtils();

            EmployeePositionDTO employeePositionDTO = new EmployeePositionDTO();

            Dictionary<string, List<string>> authenticationParamDictionary = util.GetAuthenticationHeaderParams(HttpContext.Session);

            RestRequestParameter requestParameter = new RestRequestParameter(TestConstants.WebApiURL + "/api/v1/employees/employee_position", HttpMethod.Get, null, null, "message", authenticationParamDictionary);

            RestServiceCallResponse sendResult = await client.CallRestServiceAsync<EmployeePositionDTO>(requestParameter);

            // This also requires a non-null ResultObject, so a successful call with an empty
            // result still returns the new default DTO.
            if (sendResult.HasSucceeded && sendResult.ResultObject != null)
            {
                employeePositionDTO = (EmployeePositionDTO)sendResult.ResultObject;
            }

            return employeePositionDTO;
        }

        #endregion

        #region MyProfileCard

        public async Task<EmployeeProfileCardDTO> GetMyProfileCard()
        {
            WebApiTestUtils util = new WebApiTestUtils();

            EmployeeProfileCardDTO employeeProfileCardDTO = new EmployeeProfileCardDTO();

            // Photo is preset to the no-photo content, so a card kept after a failed call still
            // has a photo value. A successful response replaces the whole object, Photo included.
            employeeProfileCardDTO.Photo = LWebConstants.NoPhotoContent;

            Dictionary<string, List<string>> authenticationParamDictionary = util.GetAuthenticationHeaderParams(HttpContext.Session);

            RestRequestParameter requestParameter = new RestRequestParameter(TestConstants.WebApiURL + "/api/v1/employees/employee_profile_card", HttpMethod.Get, null, null, "message", authenticationParamDictionary);

            RestServiceCallResponse sendResult = await client.CallRestServiceAsync<EmployeeProfileCardDTO>(requestParameter);

            // As with the position lookup, both success and a non-null result are needed before
            // the default card is replaced.
            if (sendResult.HasSucceeded && sendResult.ResultObject != null)
            {
                employeeProfileCardDTO = (EmployeeProfileCardDTO)sendResult.ResultObject;
            }

            return employeeProfileCardDTO;
        }

        #endregion
    }
}
