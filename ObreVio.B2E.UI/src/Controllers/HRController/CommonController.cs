/*
 * Serves JSON data for HR screens: dropdown lists, lookup search results and a temporary
 * foreign-language grid. Enum-based lists are built locally from enum values with translated
 * display texts. Every other list comes from a GET call to the web API through the shared client,
 * with authentication headers taken from the current session. Lookup actions fetch up to a fixed
 * page size and then filter by name on this server. The language actions share one TempData entry,
 * "ForeignLanguage": AddLanguage appends to it and _GetLanguages reads it, merges a saved
 * request's languages into it and returns it to a Kendo grid.
 */
using ObreVio.Services.Client.Api;
using Kendo.Mvc.Extensions;
using Kendo.Mvc.UI;
using ObreVio.Lib.Extensions;
using ObreVio.Services.Client;
using ObreVio.Objects;
using ObreVio.Objects.Attributes;
using ObreVio.B2E.UI.Controllers.HRController;
using ObreVio.B2E.UI.Extensions;
using ObreVio.Objects.Domain;
using ObreVio.Objects.Domain.Base;
using ObreVio.Objects.Domain.Common;
using ObreVio.Objects.Domain.Education;
using ObreVio.Objects.Domain.General;
using ObreVio.Objects.Domain.Geographical;
using ObreVio.Objects.Domain.Organization;
using ObreVio.Objects.Enums;
using ObreVio.Objects.UI;
using ObreVio.Resources;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Microsoft.Extensions.Logging;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Net.Http;
using System.Reflection;
using System.Threading.Tasks;

namespace ObreVio.B2E.UI.Controllers.HRController
{
    /// <summary>
    /// Only authenticated users can call these actions.
    /// </summary>
    [Authorize]
    public class CommonController : LHrController
    {
        /// <summary>
        /// The client field is used by every API-backed action below, so the constructor must
        /// assign it before any action runs.
        /// </summary>
        public CommonController(ILogger<CommonController> logger) : base(logger)
        {
            client = new RestServiceClient();
        }

        #region Enums
        /// <summary>
        /// The same pattern is used by the enum lists that follow: each value is cast to char, so
        /// the item value is the single character the enum member holds, and the text is the member
        /// name passed through the language resource.
        /// </summary>
        public JsonResult GetYesNoLetterEnum()
        {
            List<SelectListItemDTO> result = new List<SelectListItemDTO>();
            // Enum.GetValues returns the members in order of their underlying value, so the
            // dropdown order follows the enum's char codes rather than declaration order.
            foreach (YesNoLetterEnum e in Enum.GetValues(typeof(YesNoLetterEnum)))
            {
                result.Add(new SelectListItemDTO(((char)e).ToString(), LLanguageResource.Translate(e.ToString())));
            }
            return Json(result);
        }
        public JsonResult GetGenderTypes()
        {
            List<SelectListItemDTO> result = new List<SelectListItemDTO>();
            foreach (GenderEnum e in Enum.GetValues(typeof(GenderEnum)))
            {
                result.Add(new SelectListItemDTO(((char)e).ToString(), LLanguageResource.Translate(e.ToString())));
            }
            return Json(result);
        }
        public JsonResult GetCivilStatusTypes()
        {
            List<SelectListItemDTO> result = new List<SelectListItemDTO>();
            foreach (CivilStateEnum e in Enum.GetValues(typeof(CivilStateEnum)))
            {
                result.Add(new SelectListItemDTO(((char)e).ToString(), LLanguageResource.Translate(e.ToString())));
            }
            return Json(result);
        }
        public JsonResult GetMilitaryStatuEnum()
        {
            List<SelectListItemDTO> result = new List<SelectListItemDTO>();
            foreach (ListMilitaryStatuEnum e in Enum.GetValues(typeof(ListMilitaryStatuEnum)))
            {
                result.Add(new SelectListItemDTO(((char)e).ToString(), LLanguageResource.Translate(e.ToString())));
            }
            return Json(result);
        }
        #endregion

        /// <summary>
        /// Shared pattern for the name lookups: build session auth headers, GET the list with
        /// limit=1000, take the paged Items, then keep only names containing the typed text.
        /// Records beyond the first 1000 are never searched.
        /// </summary>
        public async Task<JsonResult> EducationLevelLookUp(string text)
        {
            WebApiTestUtils webApiTestUtils = new WebApiTestUtils();
            Dictionary<string, List<string>> headerParams = webApiTestUtils.GetAuthenticationHeaderParams(HttpContext.Session);
            RestRequestParameter restRequestParameter = new RestRequestParameter(TestConstants.WebApiURL + "/api/v1/education_levels/",
                HttpMethod.Get, new Dictionary<string, List<string>> { { "limit", new List<string> { "1000" }
                } }, null, "message", headerParams);

            // The generic argument tells the client which type to deserialize into, and
            // ResultObject is cast back to that same type on the next line.
            RestServiceCallResponse result = await client.CallRestServiceAsync<PagedResultDto<EducationLevelDTO>>(restRequestParameter);
            List<EducationLevelDTO> resultObject = ((PagedResultDto<EducationLevelDTO>)(result.ResultObject)).Items.ToList();
            // A null or empty text skips filtering and returns the whole fetched page.
            if (!string.IsNullOrEmpty(text))
            {
                // Both sides are upper-cased with the invariant culture, so the match ignores case
                // the same way on any server. For example, the text "lis" matches a Name of
                // "Lisans" because both become "LIS…".
                CultureInfo currentCulture = CultureInfo.InvariantCulture;
                resultObject = resultObject.Where(p => p.Name.ToUpper(currentCulture).Contains(text.ToUpper(currentCulture))).ToList();
            }
            return Json(resultObject);
        }

        /// <summary>
        /// Same fetch-and-filter flow as EducationLevelLookUp, against the university sections
        /// endpoint.
        /// </summary>
        public async Task<JsonResult> UniversitySectionLookUp(string text)
        {
            WebApiTestUtils webApiTestUtils = new WebApiTestUtils();
            Dictionary<string, List<string>> headerParams = webApiTestUtils.GetAuthenticationHeaderParams(HttpContext.Session);
            RestRequestParameter restRequestParameter = new RestRequestParameter(TestConstants.WebApiURL + "/api/v1/university_sections/",
                HttpMethod.Get, new Dictionary<string, List<string>> { { "limit", new List<string> { "1000" }
                } }, null, "message", headerParams);

            RestServiceCallResponse result = await client.CallRestServiceAsync<PagedResultDto<UniversitySectionDTO>>(restRequestParameter);
            List<UniversitySectionDTO> resultObject = ((PagedResultDto<UniversitySectionDTO>)(result.ResultObject)).Items.ToList();
            if (!string.IsNullOrEmpty(text))
            {
                CultureInfo currentCulture = CultureInfo.InvariantCulture;
                resultObject = resultObject.Where(p => p.Name.ToUpper(currentCulture).Contains(text.ToUpper(currentCulture))).ToList();
            }
            return Json(resultObject);
        }

        /// <summary>
        /// Same fetch-and-filter flow, against the languages endpoint.
        /// </summary>
        public async Task<JsonResult> ForeignLanguageLookUp(string text)
        {
            WebApiTestUtils webApiTestUtils = new WebApiTestUtils();
            Dictionary<string, List<string>> headerParams = webApiTestUtils.GetAuthenticationHeaderParams(HttpContext.Session);
            RestRequestParameter restRequestParameter = new RestRequestParameter(TestConstants.WebApiURL + "/api/v1/languages/",
            HttpMethod.Get, new Dictionary<string, List<string>> { { "limit", new List<string> { "1000" }
                } }, null, "message", headerParams);

            RestServiceCallResponse result = await client.CallRestServiceAsync<PagedResultDto<LanguageDTO>>(restRequestParameter);
            List<LanguageDTO> resultObject = ((PagedResultDto<LanguageDTO>)(result.ResultObject)).Items.ToList();
            if (!string.IsNullOrEmpty(text))
            {
                CultureInfo currentCulture = CultureInfo.InvariantCulture;
                resultObject = resultObject.Where(p => p.Name.ToUpper(currentCulture).Contains(text.ToUpper(currentCulture))).ToList();
            }
            return Json(resultObject);
        }

        /// <summary>
        /// Same fetch-and-filter flow, against the foreign language levels endpoint.
        /// </summary>
        public async Task<JsonResult> ForeignLanguageLevelLookUp(string text)
        {
            WebApiTestUtils webApiTestUtils = new WebApiTestUtils();
            Dictionary<string, List<string>> headerParams = webApiTestUtils.GetAuthenticationHeaderParams(HttpContext.Session);
            RestRequestParameter restRequestParameter = new RestRequestParameter(TestConstants.WebApiURL + "/api/v1/foreign_language_levels/",
                HttpMethod.Get, new Dictionary<string, List<string>> { { "limit", new List<string> { "1000" }
                } }, null, "message", headerParams);

            RestServiceCallResponse result = await client.CallRestServiceAsync<PagedResultDto<ForeignLanguageLevelDTO>>(restRequestParameter);
            List<ForeignLanguageLevelDTO> resultObject = ((PagedResultDto<ForeignLanguageLevelDTO>)(result.ResultObject)).Items.ToList();
            if (!string.IsNullOrEmpty(text))
            {
                CultureInfo currentCulture = CultureInfo.InvariantCulture;
                resultObject = resultObject.Where(p => p.Name.ToUpper(currentCulture).Contains(text.ToUpper(currentCulture))).ToList();
            }
            return Json(resultObject);
        }

        /// <summary>
        /// Builds one language row from the codes and names the client chose (reading, writing and
        /// speaking levels plus the language) and appends it to the "ForeignLanguage" TempData
        /// list, creating the list on first use. The row is not sent to the API here. _GetLanguages
        /// reads the list back.
        /// </summary>
        public JsonResult AddLanguage(int rLevelCode, int wLevelCode, int sLevelCode, int languageCode, string rLevelName, string wLevelName, string sLevelName, string languageName)
        {
            PerRequestLanguageInfoDTO item = new PerRequestLanguageInfoDTO
            {
                Language = new LanguageDTO
                {
                    Code = languageCode,
                    Name = languageName
                },
                ReadingLevel = new ForeignLanguageLevelDTO
                {
                    Code = rLevelCode,
                    Name = rLevelName
                },
                WritingLevel = new ForeignLanguageLevelDTO
                {
                    Code = wLevelCode,
                    Name = wLevelName
                },
                SpeakingLevel = new ForeignLanguageLevelDTO
                {
                    Code = sLevelCode,
                    Name = sLevelName
                }
            };
            List<PerRequestLanguageInfoDTO> emptyList = new List<PerRequestLanguageInfoDTO>();
            // TempData.Get is an extension from this project's Extensions namespace. A null result
            // means no language has been added yet in this TempData lifetime.
            var tempList = TempData.Get<List<PerRequestLanguageInfoDTO>>("ForeignLanguage");
            // First call: the new list holds just this item. Later calls append to the list that
            // was read.
            if (tempList == null)
            {
                emptyList.Add(item);
                TempData.Put("ForeignLanguage", emptyList);
            }
            else
            {
                tempList.Add(item);
            }
            // The chosen list is written back in both branches, so the stored value always
            // includes the new item.
            TempData.Put("ForeignLanguage", tempList == null ? emptyList : tempList);
            // Keep stops TempData from discarding the entry after this request, so later
            // AddLanguage and _GetLanguages calls still see it.
            TempData.Keep("ForeignLanguage");
            return Json(new { success = true });
        }

        /// <summary>
        /// Kendo grid read action. It returns the TempData language list. When id is non-zero, it
        /// first adds the languages already saved for that recruitment request. The
        /// DataSourceRequest is bound but not applied, so the grid receives the whole list.
        /// </summary>
        public async Task<IActionResult> _GetLanguages(int id, [DataSourceRequest] DataSourceRequest request)
        {
            List<PerRequestLanguageInfoDTO> tempList = TempData.Get<List<PerRequestLanguageInfoDTO>>("ForeignLanguage");
            // Keep is called right after the read so the entry survives this request even when id
            // is 0 and nothing is written.
            TempData.Keep("ForeignLanguage");
            // An id of 0 means no saved request, so only locally added rows are shown.
            if (id != 0)
            {
                WebApiTestUtils webApiTestUtils = new WebApiTestUtils();
                Dictionary<string, List<string>> headerParams = webApiTestUtils.GetAuthenticationHeaderParams(HttpContext.Session);
                // The request id is placed directly in the URL path; no query parameters are sent.
                RestRequestParameter restRequestParameter = new RestRequestParameter(
                    TestConstants.WebApiURL + "/api/v1/recruitment/request/" + id + "/languages", HttpMethod.Get, null, null, "message", headerParams);
                RestServiceCallResponse result = await client.CallRestServiceAsync<List<PerRequestLanguageInfoDTO>>(restRequestParameter);
                // On a failed call or a null result, the TempData list is returned unchanged.
                if (result.HasSucceeded && result.ResultObject != null)
                {
                    // With no TempData list yet, an empty one is stored and read back, so the
                    // merge below works on the list obtained from TempData.
                    if (tempList == null)
                    {
                        tempList = new List<PerRequestLanguageInfoDTO>();
                        TempData.Put("ForeignLanguage", tempList);
                        tempList = TempData.Get<List<PerRequestLanguageInfoDTO>>("ForeignLanguage");
                    }
                    List<PerRequestLanguageInfoDTO> list = (List<PerRequestLanguageInfoDTO>)result.ResultObject;
                    foreach (var item in list)
                    {
                        // Contains uses the DTO's equality, so whether a server row counts as a
                        // duplicate of a locally added row depends on how
                        // PerRequestLanguageInfoDTO defines Equals.
                        if (!tempList.Contains(item))
                        {
                            tempList.Add(item);
                        }
                        // The list is stored again after each item, so TempData holds the merged
                        // rows once the loop ends.
                        TempData.Put("ForeignLanguage", tempList);
                    }
                    TempData.Keep("ForeignLanguage");
                }
            }
            // Kendo grids expect Data and Total. A missing list becomes an empty array with Total
            // 0, so the grid never receives null.
            DataSourceResult result2 = new DataSourceResult
            {
                Data = tempList == null ? new List<PerRequestLanguageInfoDTO>() : tempList,
                Total = tempList == null ? new List<PerRequestLanguageInfoDTO>().Count : tempList.Count
            };
            return Json(result2);
        }

        /// <summary>
        /// Returns the language condition options exactly as the API sends them, cast to a
        /// select-list list.
        /// </summary>
        public async Task<JsonResult> GetLanguageConditionList()
        {
            WebApiTestUtils webApiTestUtils = new WebApiTestUtils();
            Dictionary<string, List<string>> headerParams = webApiTestUtils.GetAuthenticationHeaderParams(HttpContext.Session);
            RestRequestParameter restRequestParameter = new RestRequestParameter(
                TestConstants.WebApiURL + "/api/v1/languages/condition_list", HttpMethod.Get, null, null, "message", headerParams);
            RestServiceCallResponse result = await client.CallRestServiceAsync<List<SelectListItemDTO>>(restRequestParameter);
            List<SelectListItemDTO> resultObject = (List<SelectListItemDTO>)(result.ResultObject);
            return Json(resultObject);
        }

        /// <summary>
        /// Returns the language subcondition options from the API without filtering.
        /// </summary>
        public async Task<JsonResult> GetLanguageSubconditionList()
        {
            WebApiTestUtils webApiTestUtils = new WebApiTestUtils();
            Dictionary<string, List<string>> headerParams = webApiTestUtils.GetAuthenticationHeaderParams(HttpContext.Session);
            RestRequestParameter restRequestParameter = new RestRequestParameter(
                TestConstants.WebApiURL + "/api/v1/languages/subcondition_list", HttpMethod.Get, null, null, "message", headerParams);
            RestServiceCallResponse result = await client.CallRestServiceAsync<List<SelectListItemDTO>>(restRequestParameter);
            List<SelectListItemDTO> resultObject = (List<SelectListItemDTO>)(result.ResultObject);
            return Json(resultObject);
        }

        #region Qualities
        /// <summary>
        /// Fetches up to 9999 qualities and returns only the Items of the paged result, not its
        /// paging data.
        /// </summary>
        public async Task<JsonResult> GetQualityList()
        {
            WebApiTestUtils webApiTestUtils = new WebApiTestUtils();
            Dictionary<string, List<string>> headerParams = webApiTestUtils.GetAuthenticationHeaderParams(HttpContext.Session);
            RestRequestParameter restRequestParameter = new RestRequestParameter(TestConstants.WebApiURL + "/api/v1/qualities",
                HttpMethod.Get, new Dictionary<string, List<string>> { { "limit", new List<string> { "9999" }
                } }, null, "message", headerParams);
            RestServiceCallResponse result = await client.CallRestServiceAsync<PagedResultDto<QualityDTO>>(restRequestParameter);
            // The result is read through the IPagedResult interface. The object deserialized above
            // is a PagedResultDto.
            IPagedResult<QualityDTO> resultObject = (IPagedResult<QualityDTO>)result.ResultObject;
            return Json(resultObject.Items);
        }

        /// <summary>
        /// Returns the quality condition select list as received from the API.
        /// </summary>
        public async Task<JsonResult> GetQualityConditionList()
        {
            WebApiTestUtils webApiTestUtils = new WebApiTestUtils();
            Dictionary<string, List<string>> headerParams = webApiTestUtils.GetAuthenticationHeaderParams(HttpContext.Session);
            RestRequestParameter restRequestParameter = new RestRequestParameter(TestConstants.WebApiURL + "/api/v1/qualities/condition_list",
                HttpMethod.Get, null, null, "message", headerParams);
            RestServiceCallResponse result = await client.CallRestServiceAsync<List<SelectListItemDTO>>(restRequestParameter);
            List<SelectListItemDTO> resultObject = (List<SelectListItemDTO>)(result.ResultObject);
            return Json(resultObject);
        }

        /// <summary>
        /// The quality code is sent as a query parameter, so the API returns only the subconditions
        /// for that quality.
        /// </summary>
        public async Task<JsonResult> GetQualitySubconditionList(string qualityCode)
        {
            WebApiTestUtils webApiTestUtils = new WebApiTestUtils();
            Dictionary<string, List<string>> headerParams = webApiTestUtils.GetAuthenticationHeaderParams(HttpContext.Session);
            RestRequestParameter restRequestParameter = new RestRequestParameter(TestConstants.WebApiURL + "/api/v1/qualities/subcondition_list",
                HttpMethod.Get, new Dictionary<string, List<string>> { { "qualityCode", new List<string> { qualityCode } }
                }, null, "message", headerParams);
            RestServiceCallResponse result = await client.CallRestServiceAsync<List<SelectListItemDTO>>(restRequestParameter);
            List<SelectListItemDTO> resultObject = (List<SelectListItemDTO>)(result.ResultObject);
            return Json(resultObject);
        }

        /// <summary>
        /// Unlike the lookups above, this action checks the call result and falls back to an empty
        /// list, so a failed call returns [] to the client.
        /// </summary>
        public async Task<JsonResult> GetCertificateList()
        {
            List<CertificateDTO> certificateList = new List<CertificateDTO>();
            WebApiTestUtils webApiTestUtils = new WebApiTestUtils();
            Dictionary<string, List<string>> headerParams = webApiTestUtils.GetAuthenticationHeaderParams(HttpContext.Session);
            RestRequestParameter restRequestParameter = new RestRequestParameter(TestConstants.WebApiURL + "/api/v1/certificates",
                HttpMethod.Get, new Dictionary<string, List<string>> { { "limit", new List<string> { "9999" }
                } }, null, "message", headerParams);
            RestServiceCallResponse result = await client.CallRestServiceAsync<PagedResultDto<CertificateDTO>>(restRequestParameter);
            if (result.HasSucceeded && result.ResultObject != null)
            {
                IPagedResult<CertificateDTO> resultObject = (IPagedResult<CertificateDTO>)result.ResultObject;
                return Json(resultObject.Items);
            }
            return Json(certificateList);
        }

        /// <summary>
        /// Returns the certificate condition select list as received.
        /// </summary>
        public async Task<JsonResult> GetCertificateConditionList()
        {
            WebApiTestUtils webApiTestUtils = new WebApiTestUtils();
            Dictionary<string, List<string>> headerParams = webApiTestUtils.GetAuthenticationHeaderParams(HttpContext.Session);
            RestRequestParameter restRequestParameter =
                                new RestRequestParameter(TestConstants.WebApiURL + "/api/v1/certificates/condition_list",
                                HttpMethod.Get, null, null, "message", headerParams);
            RestServiceCallResponse result = await client.CallRestServiceAsync<List<SelectListItemDTO>>(restRequestParameter);
            List<SelectListItemDTO> resultObject = (List<SelectListItemDTO>)(result.ResultObject);
            return Json(resultObject);
        }

        /// <summary>
        /// enumTypeFullName must be a namespace-qualified enum name from the ObreVio.Objects
        /// assembly, because the assembly name is appended before lookup.
        /// </summary>
        public JsonResult GetEnumSelectListForGridFilter(string enumTypeFullName)
        {
            // Builds grid filter options from any enum whose members carry NDBValueAttribute. The
            // option value is the attribute's stored value, not the enum name or number.
            List<SelectListItemDTO> resultList = new List<SelectListItemDTO>();
            // Appending ", ObreVio.Objects" makes the name assembly-qualified, so Type.GetType can
            // resolve it outside the calling assembly. For example,
            // "ObreVio.Objects.Enums.SomeEnum" becomes "ObreVio.Objects.Enums.SomeEnum,
            // ObreVio.Objects".
            Type enumType = Type.GetType(enumTypeFullName + ", ObreVio.Objects");
            // An unknown or misspelled name makes GetType return null, and the action throws
            // instead of returning an empty list.
            if (enumType == null)
            {
                throw new ArgumentNullException();
            }
            foreach (object e in Enum.GetValues(enumType))
            {
                // GetMember by name can return more than one member. Filtering on DeclaringType
                // keeps the field declared on this enum.
                MemberInfo[] memberInfo = enumType.GetMember(e.ToString());
                MemberInfo x = memberInfo.FirstOrDefault(m => m.DeclaringType == enumType);
                object[] valueAttributes = x.GetCustomAttributes(typeof(NDBValueAttribute), false);
                // Members without NDBValueAttribute are skipped, so only attributed values appear
                // in the filter.
                if (valueAttributes.Length > 0)
                {
                    // Only the first NDBValueAttribute is used, and its Value is turned into a
                    // string for the select item.
                    object codeValue = ((NDBValueAttribute)valueAttributes[0]).Value;
                    SelectListItemDTO item = new SelectListItemDTO
                    {
                        Value = codeValue.ToString(),
                        Text = LLanguageResource.Translate(e.ToString())
                    };
                    resultList.Add(item);
                }
            }

            return Json(resultList);
        }

        /// <summary>
        /// Returns the integration settings select list, or an empty list when the call fails or
        /// returns nothing.
        /// </summary>
        public async Task<JsonResult> GetIntegrationSettingsSelectList()
        {
            List<SelectListItemDTO> resultList = new List<SelectListItemDTO>();
            WebApiTestUtils webApiTestUtils = new WebApiTestUtils();
            Dictionary<string, List<string>> headerParams = webApiTestUtils.GetAuthenticationHeaderParams(HttpContext.Session);
            RestRequestParameter restRequestParameter =
                                new RestRequestParameter(TestConstants.WebApiURL + "/api/v1/integration_settings/get_select_list",
                                HttpMethod.Get, null, null, "message", headerParams);
            RestServiceCallResponse result = await client.CallRestServiceAsync<List<SelectListItemDTO>>(restRequestParameter);
            if (result.HasSucceeded && result.ResultObject != null)
            {
                resultList = (List<SelectListItemDTO>)(result.ResultObject);

            }
            return Json(resultList);
        }

        #endregion

        /// <summary>
        /// Same fetch-and-filter flow as the other lookups, against the banks endpoint with
        /// limit=1000.
        /// </summary>
        public async Task<JsonResult> BankLookUp(string text)
        {
            WebApiTestUtils webApiTestUtils = new WebApiTestUtils();
            Dictionary<string, List<string>> headerParams = webApiTestUtils.GetAuthenticationHeaderParams(HttpContext.Session);
            RestRequestParameter restRequestParameter = new RestRequestParameter(TestConstants.WebApiURL + "/api/v1/banks/",
                HttpMethod.Get, new Dictionary<string, List<string>> { { "limit", new List<string> { "1000" }
                } }, null, "message", headerParams);

            RestServiceCallResponse result = await client.CallRestServiceAsync<PagedResultDto<BankDTO>>(restRequestParameter);
            List<BankDTO> resultObject = ((PagedResultDto<BankDTO>)(result.ResultObject)).Items.ToList();
            if (!string.IsNullOrEmpty(text))
            {
                CultureInfo currentCulture = CultureInfo.InvariantCulture;
                resultObject = resultObject.Where(p => p.Name.ToUpper(currentCulture).Contains(text.ToUpper(currentCulture))).ToList();
            }
            return Json(resultObject);
        }

        /// <summary>
        /// Returns the branches of one bank. The list is not text-filtered, and up to 9999 rows are
        /// requested.
        /// </summary>
        public async Task<JsonResult> GetBankBranchList(string bankCode)
        {
            // With no bank chosen, an empty list is returned without calling the API.
            if (bankCode.NotAssigned())
            {
                return Json(new List<BankBranchDTO>());
            }
            WebApiTestUtils webApiTestUtils = new WebApiTestUtils();
            Dictionary<string, List<string>> headerParams = webApiTestUtils.GetAuthenticationHeaderParams(HttpContext.Session);
            // The URL keeps a literal {bankCode} placeholder, and bankCode travels in the
            // parameter dictionary beside limit. Filling the placeholder is left to
            // RestServiceClient.
            RestRequestParameter restRequestParameter = new RestRequestParameter(
                TestConstants.WebApiURL + "/api/v1/banks/{bankCode}/branches/", HttpMethod.Get, new Dictionary<string, List<string>>
                {
                    { "bankCode", new List<string> { bankCode } },
                    { "limit", new List<string> { "9999" } }
                }, null, "message", headerParams);

            RestServiceCallResponse result = await client.CallRestServiceAsync<PagedResultDto<BankBranchDTO>>(restRequestParameter);
            List<BankBranchDTO> resultObject = ((PagedResultDto<BankBranchDTO>)(result.ResultObject)).Items.ToList();
            return Json(resultObject);
        }

        /// <summary>
        /// Unlike the other enum lists, the value here is the member name from e.ToString(), not a
        /// char cast, so clients receive the enum names as values.
        /// </summary>
        public JsonResult GetBloodGroupTypes()
        {
            List<SelectListItemDTO> result = new List<SelectListItemDTO>();
            foreach (BloodGroupEnum e in Enum.GetValues(typeof(BloodGroupEnum)))
            {
                result.Add(new SelectListItemDTO(e.ToString(), LLanguageResource.Translate(e.ToString())));
            }
            return Json(result);
        }

        /// <summary>
        /// Same fetch-and-filter flow, against the driver license types endpoint.
        /// </summary>
        public async Task<JsonResult> DriversLicenseTypeLookUp(string text)
        {
            WebApiTestUtils webApiTestUtils = new WebApiTestUtils();
            Dictionary<string, List<string>> headerParams = webApiTestUtils.GetAuthenticationHeaderParams(HttpContext.Session);
            RestRequestParameter restRequestParameter = new RestRequestParameter(TestConstants.WebApiURL + "/api/v1/driver_license_types/",
                HttpMethod.Get, new Dictionary<string, List<string>> { { "limit", new List<string> { "1000" }
                } }, null, "message", headerParams);

            RestServiceCallResponse result = await client.CallRestServiceAsync<PagedResultDto<DriverLicenseTypeDTO>>(restRequestParameter);
            List<DriverLicenseTypeDTO> resultObject = ((PagedResultDto<DriverLicenseTypeDTO>)(result.ResultObject)).Items.ToList();
            if (!string.IsNullOrEmpty(text))
            {
                CultureInfo currentCulture = CultureInfo.InvariantCulture;
                resultObject = resultObject.Where(p => p.Name.ToUpper(currentCulture).Contains(text.ToUpper(currentCulture))).ToList();
            }
            return Json(resultObject);
        }

        /// <summary>
        /// Same fetch-and-filter flow, against the cities endpoint.
        /// </summary>
        public async Task<JsonResult> CityLookUp(string text)
        {
            WebApiTestUtils webApiTestUtils = new WebApiTestUtils();
            Dictionary<string, List<string>> headerParams = webApiTestUtils.GetAuthenticationHeaderParams(HttpContext.Session);
            RestRequestParameter restRequestParameter = new RestRequestParameter(TestConstants.WebApiURL + "/api/v1/cities/",
                HttpMethod.Get, new Dictionary<string, List<string>> { { "limit", new List<string> { "1000" }
                } }, null, "message", headerParams);
            RestServiceCallResponse result = await client.CallRestServiceAsync<PagedResultDto<CityDTO>>(restRequestParameter);
            List<CityDTO> resultObject = ((PagedResultDto<CityDTO>)(result.ResultObject)).Items.ToList();
            if (!string.IsNullOrEmpty(text))
            {
                CultureInfo currentCulture = CultureInfo.InvariantCulture;
                resultObject = resultObject.Where(p => p.Name.ToUpper(currentCulture).Contains(text.ToUpper(currentCulture))).ToList();
            }
            return Json(resultObject);
        }

        /// <summary>
        /// Genel Lookup ajax Methodu
        /// </summary>
        public async Task<JsonResult> GenericLookUp(string objectName, string parentValue = "", string text = "")
        {
            // objectName must match a constant field on V1. GetRawConstantValue reads its literal
            // value as the relative API path. A missing field yields null through the
            // null-conditional chain and takes the branch below.
            string apiUrl = typeof(V1).GetField(objectName)?.GetRawConstantValue()?.ToString();
            // An unknown objectName is logged and answered with an empty list rather than an
            // error.
            if (apiUrl.NotAssigned())
            {
                _logger.LogError("apiUrl not found for given objectName: " + objectName);
                return Json(new List<CodeNameDTO>());
            }
            // The DTO type is found by name among all types in the assembly that defines IHRDTO.
            // For objectName "X", it needs both a constant V1.X and a type named "XDTO".
            Type objectType = Assembly.GetAssembly(typeof(IHRDTO)).GetTypes()
                .FirstOrDefault(i => i.Name == string.Format("{0}DTO", objectName));
            if (objectType.NotAssigned())
            {
                _logger.LogError("objectType not found for given objectName: " + objectName + "DTO");
                return Json(new List<CodeNameDTO>());
            }
            // limit=9999 is always sent, and parentValue is added only when given, so dependent
            // lookups can narrow the list on the API side.
            Dictionary<string, List<string>> parameters = new Dictionary<string, List<string>>
            {
                { "limit", new List<string>{ "9999" } }
            };
            if (parentValue.Assigned())
            {
                parameters.Add("parentValue", new List<string> { parentValue });
            }
            WebApiTestUtils webApiTestUtils = new WebApiTestUtils();
            Dictionary<string, List<string>> headerParams = webApiTestUtils.GetAuthenticationHeaderParams(HttpContext.Session);
            RestRequestParameter restRequestParameter =
            new RestRequestParameter(TestConstants.WebApiURL + "/" + apiUrl + "/", HttpMethod.Get, parameters, null, "message", headerParams);

            // IsSubclassOf is false for the base class itself, so the DTO must derive from
            // CodeNameDTO. The response is deserialized as the base type, so only base-class
            // fields reach the client.
            if (objectType.IsSubclassOf(typeof(CodeNameDTO)))
            {
                RestServiceCallResponse result = await client.CallRestServiceAsync<PagedResultDto<CodeNameDTO>>(restRequestParameter);
                IList<CodeNameDTO> resultObject = ((PagedResultDto<CodeNameDTO>)(result.ResultObject)).Items;
                if (text.Assigned())
                {
                    // The text filter uses ToUpperInvariant, which behaves like the
                    // invariant-culture ToUpper used in the named lookups.
                    resultObject = resultObject.Where(p => p.Name.ToUpperInvariant().Contains(text.ToUpperInvariant())).ToList();
                }
                return Json(resultObject);
            }
            else if (objectType.IsSubclassOf(typeof(IdCodeNameDTO)))
            {
                RestServiceCallResponse result = await client.CallRestServiceAsync<PagedResultDto<IdCodeNameDTO>>(restRequestParameter);
                List<IdCodeNameDTO> resultObject = ((PagedResultDto<IdCodeNameDTO>)(result.ResultObject)).Items.ToList();
                if (text.Assigned())
                {
                    resultObject = resultObject.Where(p => p.Name.ToUpperInvariant().Contains(text.ToUpperInvariant())).ToList();
                }
                return Json(resultObject);
            }
            else
            {
                // A DTO deriving from neither base class gets an empty list, and nothing is
                // logged.
                return Json(new List<CodeNameDTO>());
            }
        }
    }
}
