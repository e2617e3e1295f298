/*
 * Turns a flat list of name/value text pairs into typed portal settings. The single instance is
 * reached through Instance and gets its sources through Init, which must run before any property
 * is read. Every property calls Get with either a fixed key or a key that starts with the
 * logged-on company's id. Get then searches the list held from Init or the list cached under
 * "settings", depending on an AppSettings flag it reads again each time. Each property converts
 * the text in one of a few ways: a boolean switch, a view option through ViewOnB2E, an integer or
 * enum with its own default, a date, or raw text that may be null. No converted value is kept, so
 * a malformed stored value throws when its property is read, not when Init runs.
 */
using ObreVio.Lib;
using ObreVio.Lib.Extensions;
using ObreVio.B2E.UI.Extensions;
using System;
using System.Linq;
using System.Collections.Generic;

using Microsoft.Extensions.Caching.Memory;

using ObreVio.Objects.UI;
using ObreVio.Objects.Domain;
using ObreVio.Objects.Enums;



namespace ObreVio.B2E.UI
{
    /// <summary>
    /// Process-wide holder of portal settings. Every property reads its value again on each access,
    /// so a changed list or cache entry shows up on the next read. Nothing is stored in typed form.
    /// </summary>
    public sealed class SettingsHelper
    {
        /// <summary>
        /// Only Get's cache branch reads this field. While ReadSettingsFromCache is false it is
        /// never touched, so it can be left null on that path.
        /// </summary>
        private IMemoryCache _cache;
        /// <summary>
        /// Holds the source switch. Get reads its ReadSettingsFromCache flag on every lookup, so
        /// this must be set before any property access.
        /// </summary>
        private AppSettings _appSettings { get; set; }
        /// <summary>
        /// The list is held by reference, not copied. On the cache path it is never read, so it can
        /// be null there.
        /// </summary>
        private List<SettingsDTO> _settings { get; set; }

        /// <summary>
        /// Created eagerly by the static initializer. Until Init runs, _appSettings is null, so any
        /// property read before then throws NullReferenceException.
        /// </summary>
        private static readonly SettingsHelper instance = new SettingsHelper();

        /// <summary>
        /// Private, so the static field is the only instance. All callers share the sources set by
        /// the last Init call.
        /// </summary>
        private SettingsHelper() { }

        /// <summary>
        /// Returns the same object on every call. The static readonly field is created once, during
        /// type initialization, before the first use of the class.
        /// </summary>
        public static SettingsHelper Instance
        {
            get
            {
                // No lazy creation or locking is needed here, because the field is already set
                // when the type is first used.
                return instance;
            }
        }
        /// <summary>
        /// Must be called before the first property read. A later call replaces all three
        /// references, and reads after that use the new sources.
        /// </summary>
        public void Init(IMemoryCache cache, AppSettings appSettings, List<SettingsDTO> settings)
        {
            // None of the three arguments is checked here. A null cache, app settings or list only
            // surfaces later, at the first Get that uses it.
            _cache = cache;
            // If this is null, every property read fails in Get, even on the list path, because
            // the flag is read first.
            _appSettings = appSettings;
            // Passing null here is harmless as long as the cache flag is on, since only the list
            // path dereferences it.
            _settings = settings;
        }
        /// <summary>
        /// Returns the value of the first entry whose Name equals the key. The match is ordinal and
        /// case-sensitive, so with duplicates only the earliest entry counts. A missing key gives
        /// null, and every property below maps that null to its own default.
        /// </summary>
        private string Get(string key)
        {
            // This flag is read on every lookup, so switching it changes the source for all later
            // reads. The cache path ignores the list passed to Init entirely.
            if (_appSettings.ReadSettingsFromCache)
            {
                // Every cache-path read does its own cache lookup and a full linear scan. With 200
                // cached entries, one property read can compare up to 200 names, and a page that
                // reads ten properties repeats that ten times.
                List<SettingsDTO> cachedSettings = new List<SettingsDTO>();
                // TryGetValue always assigns its out argument. On a miss that is null, which
                // replaces the empty list created just above, so the fallback list is never what
                // gets searched.
                _cache.TryGetValue("settings", out cachedSettings);
                // The cached value is used as the list stored under the "settings" key. Anything
                // else there makes the typed read fail.
                return cachedSettings?.Where(i => i.Name == key).FirstOrDefault()?.Value;
            }
            // List path: searches the list passed to Init. Changes made to that same list object
            // after Init are visible here.
            return _settings.Where(i => i.Name == key).FirstOrDefault()?.Value;
        }

        /// <summary>
        /// The logged-on employee's company (the request's session), whose id begins the key of each
        /// per-company setting.
        /// </summary>
        private static int CompanyId => CookieHelper.Accessor.HttpContext.Session.GetLogonHRDetail().CompanyId;

        #region Settings.X

        /// <summary>
        /// CompanyId is evaluated again on every access through CookieHelper.Accessor and the
        /// session. Each company-prefixed property therefore depends on that request state at the
        /// moment of the read. With company id 12, the key searched is "12AbsenceCustomDesignId".
        /// </summary>
        public int AbsenceCustomDesignId
        {
            get
            {
                // The key is the logged-on company's id joined to the suffix, so each company reads
                // its own setting. The same pattern builds the keys of the other prefixed settings
                // below.
                string value = Get(string.Format("{0}AbsenceCustomDesignId", CompanyId));
                // Null, empty or whitespace means not configured, and -1 stands for that. Any
                // other text must parse as an Int32, or Convert throws FormatException or
                // OverflowException.
                if (string.IsNullOrWhiteSpace(value))
                    return -1;

                // Leading and trailing spaces are accepted by the parse, so " 42 " gives 42. "4.2"
                // or "abc" throws FormatException, and "3000000000" throws OverflowException.
                return Convert.ToInt32(value);
            }
        }

        /// <summary>
        /// The key has no company prefix, so every company reads the same value. The blank-means -1
        /// rule matches the per-company design id above.
        /// </summary>
        public int AbsenceDocumentGroupId
        {
            get
            {
                string value = Get("AbsenceDocumentGroupId");
                if (string.IsNullOrWhiteSpace(value))
                {
                    return -1;
                }
                return Convert.ToInt32(value);
            }
        }

        /// <summary>
        /// Company-prefixed like AbsenceCustomDesignId, but returned as stored text. It is null
        /// when that company has no entry.
        /// </summary>
        public string AbsenceCustomDesignParameter
        {
            get
            {
                return Get(string.Format("{0}AbsenceCustomDesignParameter", CompanyId));
            }
        }
        public int AbsenteeCalcType
        {
            get
            {
                string value = Get("AbsenteeCalcType");
                // No guard here: Convert.ToInt32(null) returns 0, so a missing key reads as 0,
                // while blank or non-numeric text throws FormatException.
                return Convert.ToInt32(value);
            }
        }
        /// <summary>
        /// Returned as stored text with no format check. It is null when the key is missing.
        /// </summary>
        public string AbsenteeInfoSenderEmail
        {
            get
            {
                return Get("AbsenteeInfoSenderEmail");
            }
        }

        /// <summary>
        /// Raw text. A missing key gives null and no default address is substituted.
        /// </summary>
        public string PerRequestInfoSenderMail
        {
            get
            {
                return Get("PerRequestInfoSenderMail");
            }
        }

        /// <summary>
        /// Returned unchanged, with no trailing-slash handling or validation. It is null when
        /// unset.
        /// </summary>
        public string B2EUrl
        {
            get
            {
                return Get("B2EUrl");
            }
        }
        /// <summary>
        /// Code1Name through Code8Name are eight separate keys read one at a time. ShowCode1
        /// through ShowCode8 further down are their own boolean keys, so a name and its switch are
        /// configured independently.
        /// </summary>
        public string Code1Name
        {
            get
            {
                return Get("Code1Name");
            }
        }

        public string Code2Name
        {
            get
            {
                return Get("Code2Name");
            }
        }

        public string Code3Name
        {
            get
            {
                return Get("Code3Name");
            }
        }

        public string Code4Name
        {
            get
            {
                return Get("Code4Name");
            }
        }

        public string Code5Name
        {
            get
            {
                return Get("Code5Name");
            }
        }

        public string Code6Name
        {
            get
            {
                return Get("Code6Name");
            }
        }

        public string Code7Name
        {
            get
            {
                return Get("Code7Name");
            }
        }

        public string Code8Name
        {
            get
            {
                return Get("Code8Name");
            }
        }

        /// <summary>
        /// Global key, not company-prefixed, so the same text is returned whichever company is
        /// logged on.
        /// </summary>
        public string CompanyName
        {
            get
            {
                return Get("CompanyName");
            }
        }

        /// <summary>
        /// Raw text, null when the key is absent.
        /// </summary>
        public string GeneralInfoSenderEmail
        {
            get
            {
                return Get("GeneralInfoSenderEmail");
            }
        }

        /// <summary>
        /// The key is global, so this switch applies to every company.
        /// </summary>
        public bool EarnedLeaveAutomaticDelay
        {
            get
            {
                string value = Get("EarnedLeaveAutomaticDelay");
                // This pattern is shared by the boolean switches below. The setting is false
                // unless Assigned() holds, and only then is the text parsed. The parse accepts
                // "true" or "false" in any case, with surrounding whitespace. Any other text, such
                // as "1" or "yes", throws FormatException instead of reading as false.
                return (value.Assigned() && Convert.ToBoolean(value));
            }
        }
        /// <summary>
        /// Same boolean rule: unset reads false, and "TRUE" or " true " read true.
        /// </summary>
        public bool EarnedLeaveCalculationNotification
        {
            get
            {
                string value = Get("EarnedLeaveCalculationNotification");
                return (value.Assigned() && Convert.ToBoolean(value));
            }
        }
        /// <summary>
        /// The key text is spelled as written here. A stored key spelled differently is not found
        /// and gives null.
        /// </summary>
        public string EarnedLeaveCalculationNotificationAdress
        {
            get
            {
                return Get("EarnedLeaveCalculationNotificationAdress");
            }
        }

        /// <summary>
        /// Raw text with no company prefix.
        /// </summary>
        public string GroupCode
        {
            get
            {
                return Get("GroupCode");
            }
        }

        /// <summary>
        /// Unset means false, so logins are not direct unless "true" is stored.
        /// </summary>
        public bool LoginDirectlyWithNtUserName
        {
            get
            {
                string value = Get("LoginDirectlyWithNtUserName");
                return (value.Assigned() && Convert.ToBoolean(value));
            }
        }
        /// <summary>
        /// Kept as text even though the name implies a number. Callers must parse it and handle
        /// null.
        /// </summary>
        public string MinimumNumberOfDaysToMigrateToPayload
        {
            get
            {
                return Get("MinimumNumberOfDaysToMigrateToPayload");
            }
        }
        public HappyDaysDurationEnum MonthlyHappyDays
        {
            get
            {
                string value = Get("MonthlyHappyDays");
                // Unset falls back to CurrentMonth.
                if (!value.Assigned())
                    return HappyDaysDurationEnum.CurrentMonth;
                // The cast does not check that the number names a defined member, so an unknown
                // value such as 7 passes through as an unnamed enum value. Text outside the Int16
                // range throws OverflowException.
                return (HappyDaysDurationEnum)Convert.ToInt16(value);
            }
        }

        /// <summary>
        /// Tri-state view option. Only the exact, case-sensitive name of DoNotShow hides the
        /// section. The Show name, null, empty and any other text all give true, so an unset view
        /// setting means shown.
        /// </summary>
        private static bool ViewOnB2E(string show)
        {
            // This starting value is the result for null, empty and any text that matches neither
            // enum name.
            bool resultValue = true;

            // The comparison is against the enum member name, not its number, so storing the
            // numeric value of DoNotShow leaves the section visible.
            if (show == B2EViewOptionEnum.DoNotShow.ToString())
                resultValue = false;
            else if (show == B2EViewOptionEnum.Show.ToString())
                resultValue = true;
            // The result only turns false on the DoNotShow match. Every other input, including the
            // Show name, keeps the starting true.
            return resultValue;
        }

        /// <summary>
        /// Boolean rule: a missing key reads false.
        /// </summary>
        public bool PayrollUsage
        {
            get
            {
                string value = Get("PayrollUsage");
                return (value.Assigned() && Convert.ToBoolean(value));
            }
        }
        /// <summary>
        /// Returned as stored, null when unset.
        /// </summary>
        public string RSSFeedUrl
        {
            get
            {
                return Get("RSSFeedUrl");
            }
        }

        /// <summary>
        /// Uses the boolean parse rather than ViewOnB2E. Despite the OnB2e suffix it defaults to
        /// false, unlike ShowWhoIsAbsentOnB2e, which defaults to true.
        /// </summary>
        public bool ShowAbsenteeOnB2e
        {
            get
            {
                string value = Get("ShowAbsenteeOnB2e");
                return (value.Assigned() && Convert.ToBoolean(value));
            }
        }

        #region Remainder mail

        /// <summary>
        /// The day and time for this switch are the separate raw text keys RemainderDay and
        /// RemainderTime further down. This property only reads the on/off flag.
        /// </summary>
        public bool EducationRemainderSet
        {
            get
            {
                string value = Get("EducationRemainderSet");
                return (value.Assigned() && Convert.ToBoolean(value));
            }
        }

        /// <summary>
        /// Paired in naming with ExaminationRemainderDay and ExaminationRemainderTime, which are
        /// read independently as raw text.
        /// </summary>
        public bool ExaminationRemainderSet
        {
            get
            {
                string value = Get("ExaminationRemainderSet");
                return (value.Assigned() && Convert.ToBoolean(value));
            }
        }
        /// <summary>
        /// Its day and time come from the ...ForReports keys further down, read independently.
        /// </summary>
        public bool ExaminationRemainderSetAfterReports
        {
            get
            {
                string value = Get("ExaminationRemainderSetAfterReports");
                return (value.Assigned() && Convert.ToBoolean(value));
            }
        }

        #endregion
        #region Advance

        /// <summary>
        /// Company-prefixed, so each company switches advances on or off separately. OpenDebtUsing
        /// below uses a global key instead.
        /// </summary>
        public bool OpenAdvanceUsing
        {
            get
            {
                string value = Get(string.Format("{0}OpenAdvanceUsing", CompanyId));
                return (value.Assigned() && Convert.ToBoolean(value));
            }
        }
        #endregion
        #region Debt

        /// <summary>
        /// Global key: one value for every company, unlike OpenAdvanceUsing.
        /// </summary>
        public bool OpenDebtUsing
        {
            get
            {
                string value = Get("OpenDebtUsing");
                return (value.Assigned() && Convert.ToBoolean(value));
            }
        }
        #endregion

        /// <summary>
        /// Kept as text, unlike PayrollStartDate, which is parsed to DateTime. Callers handle
        /// parsing and null.
        /// </summary>
        public string GetAdvanceUsingDate
        {
            get
            {
                return Get(string.Format("{0}AdvanceUsingDate", CompanyId));
            }
        }
        /// <summary>
        /// Company-prefixed raw text. GetAdvanceLimitType is a separate company-prefixed key and is
        /// read independently.
        /// </summary>
        public string GetAdvanceLimit
        {
            get
            {
                return Get(string.Format("{0}AdvanceLimit", CompanyId));
            }
        }
        /// <summary>
        /// Raw text despite the count in its name. Null when unset for that company.
        /// </summary>
        public string GetMaxAdvanceCountInYear
        {
            get
            {
                return Get(string.Format("{0}MaxAdvanceCountInYear", CompanyId));
            }
        }
        public ValueRateEnum GetAdvanceLimitType
        {
            get
            {
                string value = Get(string.Format("{0}AdvanceLimitType", CompanyId));
                // Unset falls back to Percentage. A set value is cast unchecked, as with
                // MonthlyHappyDays.
                if (!value.Assigned())
                    return ValueRateEnum.Percentage;
                // "1" is cast directly, "abc" throws FormatException, and "70000" throws
                // OverflowException, because Int16 stops at 32767.
                return (ValueRateEnum)Convert.ToInt16(value);
            }
        }
        /// <summary>
        /// Global key "DebtLimit", while the advance limit is company-prefixed. The property name
        /// and the key differ by the Get prefix.
        /// </summary>
        public string GetDebtLimit
        {
            get
            {
                return Get("DebtLimit");
            }
        }
        public bool ShowAnnouncementsOnB2E
        {
            get
            {
                string value = Get("ShowAnnouncementsOnB2E");
                // Unlike ShowAnnouncementsOnRecruit just below, this switch defaults to shown when
                // missing, because it goes through ViewOnB2E rather than the boolean parse.
                return ViewOnB2E(value);
            }
        }
        /// <summary>
        /// Boolean parse, so a missing key means hidden on the recruit side, while the B2E
        /// counterpart means shown.
        /// </summary>
        public bool ShowAnnouncementsOnRecruit
        {
            get
            {
                string value = Get("ShowAnnouncementsOnRecruit");
                return (value.Assigned() && Convert.ToBoolean(value));
            }
        }

        /// <summary>
        /// A different key from ShowBodySizesOnB2E further down, with a different default. This one
        /// is false when unset, that one is true.
        /// </summary>
        public bool ShowBodySizesOnEmployee
        {
            get
            {
                string value = Get("ShowBodySizesOnEmployee");
                return (value.Assigned() && Convert.ToBoolean(value));
            }
        }

        /// <summary>
        /// The key keeps the spelling "Histort". A key stored with any other spelling reads as
        /// unset, and so as false.
        /// </summary>
        public bool ShowCountryAndCityOnPositionHistortyTab
        {
            get
            {
                string value = Get("ShowCountryAndCityOnPositionHistortyTab");
                return (value.Assigned() && Convert.ToBoolean(value));
            }
        }

        /// <summary>
        /// Unset reads false, so doctorate details stay hidden unless "true" is stored.
        /// </summary>
        public bool ShowDoctorateInformation
        {
            get
            {
                string value = Get("ShowDoctorateInformation");
                return (value.Assigned() && Convert.ToBoolean(value));
            }
        }
        /// <summary>
        /// Boolean rule, global key.
        /// </summary>
        public bool UseAuthorizationGroup
        {
            get
            {
                string value = Get("UseAuthorizationGroup");
                return (value.Assigned() && Convert.ToBoolean(value));
            }
        }

        /// <summary>
        /// Boolean parse with a false default, while ShowEmployeeDocumentsOnB2E uses ViewOnB2E and
        /// defaults to true. The two keys are independent.
        /// </summary>
        public bool ShowEmployeeDocsAsGroup
        {
            get
            {
                string value = Get("ShowEmployeeDocsAsGroup");
                return (value.Assigned() && Convert.ToBoolean(value));
            }
        }

        /// <summary>
        /// Unset means false.
        /// </summary>
        public bool KeepEmployeeHistory
        {
            get
            {
                string value = Get("KeepEmployeeHistory");
                return (value.Assigned() && Convert.ToBoolean(value));
            }
        }
        /// <summary>
        /// Boolean parse despite the OnB2e suffix, so a missing key hides it.
        /// </summary>
        public bool ShowEducationRequestOnB2e
        {
            get
            {
                string value = Get("ShowEducationRequestOnB2e");
                return (value.Assigned() && Convert.ToBoolean(value));
            }
        }
        /// <summary>
        /// Read independently of ShowEducationRequestOnB2e. Both are false when unset.
        /// </summary>
        public bool ShowEducationSubRequestOnB2e
        {
            get
            {
                string value = Get("ShowEducationSubRequestOnB2e");
                return (value.Assigned() && Convert.ToBoolean(value));
            }
        }

        /// <summary>
        /// View option: shown unless the exact DoNotShow name is stored.
        /// </summary>
        public bool ShowFindEmployeeOnB2e
        {
            get
            {
                string value = Get("ShowFindEmployeeOnB2e");
                return ViewOnB2E(value);
            }
        }
        /// <summary>
        /// View option with a true default. Which period is covered comes separately from
        /// MonthlyHappyDays.
        /// </summary>
        public bool ShowHappyDaysOnB2e
        {
            get
            {
                string value = Get("ShowHappyDaysOnB2e");
                return ViewOnB2E(value);
            }
        }
        /// <summary>
        /// View option, default true.
        /// </summary>
        public bool ShowAssignedSurveysOnB2e
        {
            get
            {
                string value = Get("ShowAssignedSurveysOnB2e");
                return ViewOnB2E(value);
            }
        }
        /// <summary>
        /// The school and university switches from here down are separate keys, each false when
        /// unset.
        /// </summary>
        public bool ShowHighSchoolInformation
        {
            get
            {
                string value = Get("ShowHighSchoolInformation");
                return (value.Assigned() && Convert.ToBoolean(value));
            }
        }

        /// <summary>
        /// Same "Histort" key spelling as the other position history switches.
        /// </summary>
        public bool ShowMainRegionAndSubRegionOnPositionHistortyTab
        {
            get
            {
                string value = Get("ShowMainRegionAndSubRegionOnPositionHistortyTab");
                return (value.Assigned() && Convert.ToBoolean(value));
            }
        }

        public bool ShowMasterInformation
        {
            get
            {
                string value = Get("ShowMasterInformation");
                return (value.Assigned() && Convert.ToBoolean(value));
            }
        }
        /// <summary>
        /// Boolean rule, false when unset.
        /// </summary>
        public bool ShowOnlyPersonelInfoOnHappyDays
        {
            get
            {
                string value = Get("ShowOnlyPersonelInfoOnHappyDays");
                return (value.Assigned() && Convert.ToBoolean(value));
            }
        }
        public bool ShowPrimarySchoolInformation
        {
            get
            {
                string value = Get("ShowPrimarySchoolInformation");
                return (value.Assigned() && Convert.ToBoolean(value));
            }
        }

        /// <summary>
        /// Boolean parse. An unparsable stored value throws on read.
        /// </summary>
        public bool ShowSafetyAndHealthOnEmployee
        {
            get
            {
                string value = Get("ShowSafetyAndHealthOnEmployee");
                return (value.Assigned() && Convert.ToBoolean(value));
            }
        }

        /// <summary>
        /// Boolean rule, global key.
        /// </summary>
        public bool ShowPerformanceOnEmployee 
        {
            get
            {
                string value = Get("ShowPerformanceOnEmployee");
                return (value.Assigned() && Convert.ToBoolean(value));
            }
        }

        public bool ShowSecondUniversityInformation
        {
            get
            {
                string value = Get("ShowSecondUniversityInformation");
                return (value.Assigned() && Convert.ToBoolean(value));
            }
        }
        /// <summary>
        /// Unset means false, so weekly rest days are not ignored by default.
        /// </summary>
        public bool IgnoreWeeklyRestDayOnAbsenteeCalculation
        {
            get
            {
                string value = Get("IgnoreWeeklyRestDayOnAbsenteeCalculation");
                return (value.Assigned() && Convert.ToBoolean(value));
            }
        }
        /// <summary>
        /// Read independently of ShowSecondManagerSubEmployeeAbsenteeRequest. Setting one does not
        /// imply the other.
        /// </summary>
        public bool ShowSubEmployeeAbsenteeRequest
        {
            get
            {
                string value = Get("ShowSubEmployeeAbsenteeRequest");
                return (value.Assigned() && Convert.ToBoolean(value));
            }
        }
        public bool ShowSecondManagerSubEmployeeAbsenteeRequest
        {
            get
            {
                string value = Get("ShowSecondManagerSubEmployeeAbsenteeRequest");
                return (value.Assigned() && Convert.ToBoolean(value));
            }
        }
        /// <summary>
        /// Boolean rule, false when unset.
        /// </summary>
        public bool ShowThirdUniversityInformation
        {
            get
            {
                string value = Get("ShowThirdUniversityInformation");
                return (value.Assigned() && Convert.ToBoolean(value));
            }
        }
        public bool ShowTownAndLocalityOnPositionHistortyTab
        {
            get
            {
                string value = Get("ShowTownAndLocalityOnPositionHistortyTab");
                return (value.Assigned() && Convert.ToBoolean(value));
            }
        }
        public bool ShowUniversityInformation
        {
            get
            {
                string value = Get("ShowUniversityInformation");
                return (value.Assigned() && Convert.ToBoolean(value));
            }
        }
        /// <summary>
        /// Boolean parse with a false default, unlike the ViewOnB2E switches around it.
        /// </summary>
        public bool ShowWeatherForecastOnB2e
        {
            get
            {
                string value = Get("ShowWeatherForecastOnB2e");
                return (value.Assigned() && Convert.ToBoolean(value));
            }
        }
        /// <summary>
        /// ShowWhoIsAbsentOnB2e, ShowWhoStartsOnB2e and ShowWhoQuitsOnB2e all use view options. An
        /// empty settings list shows all three.
        /// </summary>
        public bool ShowWhoIsAbsentOnB2e
        {
            get
            {
                string value = Get("ShowWhoIsAbsentOnB2e");
                return ViewOnB2E(value);
            }
        }
        public bool ShowWhoStartsOnB2e
        {
            get
            {
                string value = Get("ShowWhoStartsOnB2e");
                return ViewOnB2E(value);
            }
        }
        public bool ShowWhoQuitsOnB2e
        {
            get
            {
                string value = Get("ShowWhoQuitsOnB2e");
                return ViewOnB2E(value);
            }
        }

        /// <summary>
        /// View option. Storing "0" or "false" does not hide it, because only the DoNotShow name
        /// does.
        /// </summary>
        public bool ShowDocumentsOnB2E
        {
            get
            {
                string value = Get("ShowDocumentsOnB2E");
                return ViewOnB2E(value);
            }
        }
        /// <summary>
        /// View option, default true.
        /// </summary>
        public bool ShowNewsOnB2E
        {
            get
            {
                string value = Get("ShowNewsOnB2E");
                return ViewOnB2E(value);
            }
        }
        public bool ShowPhotosOnB2E
        {
            get
            {
                string value = Get("ShowPhotosOnB2E");
                return ViewOnB2E(value);
            }
        }

        /// <summary>
        /// View option, default true.
        /// </summary>
        public bool ShowDebitOnB2E
        {
            get
            {
                string value = Get("ShowDebitOnB2E");
                return ViewOnB2E(value);
            }
        }
        public bool ShowSuggestionOnB2E
        {
            get
            {
                string value = Get("ShowSuggestionOnB2E");
                return ViewOnB2E(value);
            }
        }

        /// <summary>
        /// View option. Whether the chart starts from a stored point is read separately through
        /// StartOrganizationSchemaOnB2E.
        /// </summary>
        public bool ShowOrganizationChartOnB2E
        {
            get
            {
                string value = Get("ShowOrganizationChartOnB2E");
                return ViewOnB2E(value);
            }
        }
        /// <summary>
        /// View option, default true.
        /// </summary>
        public bool ShowMyRequestsOnB2E
        {
            get
            {
                string value = Get("ShowMyRequestsOnB2E");
                return ViewOnB2E(value);
            }
        }
        public bool ShowApprovalOnB2E
        {
            get
            {
                string value = Get("ShowApprovalOnB2E");
                return ViewOnB2E(value);
            }
        }
        /// <summary>
        /// View option, default true.
        /// </summary>
        public bool ShowWaitingOperationsOnB2E
        {
            get
            {
                string value = Get("ShowWaitingOperationsOnB2E");
                return ViewOnB2E(value);
            }
        }
        public bool ShowSurveyOnB2E
        {
            get
            {
                string value = Get("ShowSurveyOnB2E");
                return ViewOnB2E(value);
            }
        }
        /// <summary>
        /// View option, default true.
        /// </summary>
        public bool ShowPerRequestOnB2E
        {
            get
            {
                string value = Get("ShowPerRequestOnB2E");
                return ViewOnB2E(value);
            }
        }

        /// <summary>
        /// View option, shown when unset.
        /// </summary>
        public bool ShowForeignLanguageOnB2E
        {
            get
            {
                string value = Get("ShowForeignLanguageOnB2E");
                return ViewOnB2E(value);
            }
        }
        public bool ShowDriversLicenseOnB2E
        {
            get
            {
                string value = Get("ShowDriversLicenseOnB2E");
                return ViewOnB2E(value);
            }
        }
        /// <summary>
        /// The B2E view counterpart of ShowBodySizesOnEmployee. It is true when unset, while that
        /// one is false.
        /// </summary>
        public bool ShowBodySizesOnB2E
        {
            get
            {
                string value = Get("ShowBodySizesOnB2E");
                return ViewOnB2E(value);
            }
        }
        public bool ShowStudyOnB2E
        {
            get
            {
                string value = Get("ShowStudyOnB2E");
                return ViewOnB2E(value);
            }
        }
        /// <summary>
        /// View option, default true.
        /// </summary>
        public bool ShowSchedulerOnB2E
        {
            get
            {
                string value = Get("ShowSchedulerOnB2E");
                return ViewOnB2E(value);
            }
        }

        /// <summary>
        /// Returned as raw text with no default, so callers get null when unset.
        /// </summary>
        public string StartOrganizationSchemaOnB2E
        {
            get
            {
                string value = Get("StartOrganizationSchemaOnB2E");
                return value;
            }
        }

        /// <summary>
        /// Kept as raw text despite the Is prefix. Callers parse it themselves and must handle
        /// null.
        /// </summary>
        public string IsPersonelInfoSettingsEditableOnB2E
        {
            get
            {
                // Returned as stored, so callers see "true", "false", other text or null and must
                // decide for themselves.
                return Get("IsPersonelInfoSettingsEditableOnB2E");
            }
        }
        public int B2EVisibleBankAccountCount
        {
            get
            {
                string value = Get("B2EVisibleBankAccountCount");
                // Unset means 0, so no bank accounts are visible. A set value must be a valid
                // Int32.
                if (!value.Assigned())
                    return 0;
                // "5" gives 5. A negative number such as "-1" passes through unchanged, since only
                // the unset case is guarded.
                return Convert.ToInt32(value);
            }
        }
        /// <summary>
        /// Text that is set but not "true" or "false" throws, as with the other switches.
        /// </summary>
        public bool EvaluatorsCanSeeTheirEvaluationAnswers
        {
            get
            {
                string value = Get("EvaluatorsCanSeeTheirEvaluationAnswers");
                // Boolean rule, global key.
                return (value.Assigned() && Convert.ToBoolean(value));
            }
        }

        public bool ShowEmployeesInfosAccToEntityId
        {
            get
            {
                string value = Get("ShowEmployeesInfosAccToEntityId");
                // Goes through ViewOnB2E, so the default is true even though the name does not end
                // in OnB2E.
                return ViewOnB2E(value);
            }
        }
        public string RemainderDay
        {
            get
            {
                // Kept as text. The format for day and time is not checked here.
                return Get("RemainderDay");
            }
        }
        public string RemainderTime
        {
            get
            {
                return Get("RemainderTime");
            }
        }
        public string ExaminationRemainderDay
        {
            get
            {
                // Raw text, null when unset.
                return Get("ExaminationRemainderDay");
            }
        }
        public string ExaminationRemainderTime
        {
            get
            {
                return Get("ExaminationRemainderTime");
            }
        }
        public string ExaminationRemainderDayForReports
        {
            get
            {
                // Raw text read independently of ExaminationRemainderSetAfterReports.
                return Get("ExaminationRemainderDayForReports");
            }
        }
        public string ExaminationRemainderTimeForReports
        {
            get
            {
                return Get("ExaminationRemainderTimeForReports");
            }
        }
        public string TwitterSearchKey
        {
            get
            {
                // Returned as stored, null when missing.
                return Get("TwitterSearchKey");
            }
        }
        public string UserOptionalInt1
        {
            get
            {
                // Returned as text despite the Int in its name. UserOptionalInt1 through
                // UserOptionalInt4 are parsed by no code in this class.
                return Get("UserOptionalInt1");
            }
        }
        public string UserOptionalInt2
        {
            get
            {
                return Get("UserOptionalInt2");
            }
        }
        public string UserOptionalInt3
        {
            get
            {
                return Get("UserOptionalInt3");
            }
        }
        public string UserOptionalInt4
        {
            get
            {
                return Get("UserOptionalInt4");
            }
        }
        public string UserOptionalStr1
        {
            get
            {
                // UserOptionalStr1 through UserOptionalStr4 are four independent raw text keys.
                return Get("UserOptionalStr1");
            }
        }
        public string UserOptionalStr2
        {
            get
            {
                return Get("UserOptionalStr2");
            }
        }
        public string UserOptionalStr3
        {
            get
            {
                return Get("UserOptionalStr3");
            }
        }
        public string UserOptionalStr4
        {
            get
            {
                return Get("UserOptionalStr4");
            }
        }
        public int ShowLanguageLevelAsGeneral
        {
            get
            {
                string value = Get("ShowLanguageLevelAsGeneral");
                if (!value.Assigned())
                    return 0;
                // Unset means 0 here, while the design and report ids use -1 for unset. "2" gives
                // 2, and "x" throws FormatException.
                return Convert.ToInt32(value);
            }
        }
        public int ShowEmployeeLevelSetting
        {
            get
            {
                string value = Get("ShowEmployeeLevelSetting");
                if (!value.Assigned())
                    return 0;
                // Same 0 default. A stored value outside the Int32 range throws OverflowException.
                return Convert.ToInt32(value);
            }
        }
        public int OrganisationSchemaZoomLevel
        {
            get
            {
                string value = Get("OrganisationSchemaZoomLevel");
                // Unset defaults to 100 rather than 0, unlike the other integer settings here. An
                // explicit "0" is passed through unchanged.
                if (!value.Assigned())
                    return 100;
                return Convert.ToInt32(value);
            }
        }
        public bool ShowNotifications
        {
            get
            {
                // Boolean rule, false when unset.
                string value = Get("ShowNotifications");
                return (value.Assigned() && Convert.ToBoolean(value));
            }
        }

        public bool ShowPersonalInfoOnB2E
        {
            get
            {
                // Boolean parse despite the OnB2E suffix, so this section is hidden when unset,
                // unlike the ViewOnB2E sections.
                string value = Get("ShowPersonalInfoOnB2E");
                return (value.Assigned() && Convert.ToBoolean(value));
            }
        }

        public bool ShowAbsenteePlanOnB2E
        {
            get
            {
                // Also a boolean parse with a false default, not a view option.
                string value = Get("ShowAbsenteePlanOnB2E");
                return (value.Assigned() && Convert.ToBoolean(value));
            }
        }
        public bool CreateEmployeeOnPayroll
        {
            get
            {
                // Boolean rule, global key.
                string value = Get("CreateEmployeeOnPayroll");
                return (value.Assigned() && Convert.ToBoolean(value));
            }
        }

        public bool CreateRandomPassword
        {
            get
            {
                // Unset means false.
                string value = Get("CreateRandomPassword");
                return (value.Assigned() && Convert.ToBoolean(value));
            }
        }

        public bool CreateNewPasswordForMappingUser
        {
            get
            {
                // Read independently of CreateRandomPassword.
                string value = Get("CreateNewPasswordForMappingUser");
                return (value.Assigned() && Convert.ToBoolean(value));
            }
        }

        public bool MailAfterAnnouncement
        {
            get
            {
                // Boolean rule. MailAfterDocument below is a separate key.
                string value = Get("MailAfterAnnouncement");
                return (value.Assigned() && Convert.ToBoolean(value));
            }
        }

        public bool MailAfterDocument
        {
            get
            {
                string value = Get("MailAfterDocument");
                return (value.Assigned() && Convert.ToBoolean(value));
            }
        }
        /// <summary>
        /// Raw text with no parsing. Callers must convert it and handle null.
        /// </summary>
        public string B2ETimeOutPeriod
        {
            get
            {
                // Not parsed into a number or TimeSpan. Null when unset.
                return Get("B2ETimeOutPeriod");
            }
        }
        /// <summary>
        /// Raw text with no parsing or default, unlike PayrollFormDisplay.
        /// </summary>
        public string PayrollDisplayDuration
        {
            get
            {
                // Raw text, null when missing.
                return Get("PayrollDisplayDuration");
            }
        }
        public bool ShowMainRegion
        {
            get
            {
                // ShowMainRegion, ShowSubRegion, ShowSection and ShowDepartmant are separate keys,
                // each false when unset. The key keeps the spelling "Departmant".
                string value = Get("ShowMainRegion");
                return (value.Assigned() && Convert.ToBoolean(value));
            }
        }
        public bool ShowSubRegion
        {
            get
            {
                string value = Get("ShowSubRegion");
                return (value.Assigned() && Convert.ToBoolean(value));
            }
        }
        public bool ShowSection
        {
            get
            {
                string value = Get("ShowSection");
                return (value.Assigned() && Convert.ToBoolean(value));
            }
        }
        public bool ShowDepartmant
        {
            get
            {
                string value = Get("ShowDepartmant");
                return (value.Assigned() && Convert.ToBoolean(value));
            }
        }
        public bool AbsenteePayrollControl
        {
            get
            {
                // The property name and the stored key differ. Renaming the property does not
                // change the setting it reads, and the key text must stay as written.
                string value = Get("IZINBORDROKONTROLU");
                // Boolean rule applied to that key, so a missing entry reads false.
                return (value.Assigned() && Convert.ToBoolean(value));
            }
        }
        public bool SendEmailToUpperSupervisor
        {
            get
            {
                // The stored key differs from the property name, as with AbsenteePayrollControl.
                string value = Get("USTAMIRMAILGONDERIMI");
                // A missing key means false.
                return (value.Assigned() && Convert.ToBoolean(value));
            }
        }
        public bool CanNotBeUpdatedLeaveDaysWhenSupervisorApproved
        {
            get
            {
                // Boolean rule, false when unset.
                string value = Get("CanNotBeUpdatedLeaveDaysWhenSupervisorApproved");
                return (value.Assigned() && Convert.ToBoolean(value));
            }
        }
        public bool AbsenteeDayCountControl
        {
            get
            {
                // The stored key differs from the property name.
                string value = Get("IZINGUNSAYISIKONTROLU");
                // Boolean rule, false when unset.
                return (value.Assigned() && Convert.ToBoolean(value));
            }
        }
        public bool IKIZIN
        {
            get
            {
                // The key is the property name as written.
                string value = Get("IKIZIN");
                return (value.Assigned() && Convert.ToBoolean(value));
            }
        }
        public bool ShowUnit
        {
            get
            {
                // Boolean rule, false when unset.
                string value = Get("ShowUnit");
                return (value.Assigned() && Convert.ToBoolean(value));
            }
        }
        public bool ShowGroupCode
        {
            get
            {
                string value = Get("ShowGroupCode");
                return (value.Assigned() && Convert.ToBoolean(value));
            }
        }
        public bool ShowCode1
        {
            get
            {
                // Each ShowCodeN reads only its own key, so ShowCode1 through ShowCode8 default to
                // false one by one.
                string value = Get("ShowCode1");
                return (value.Assigned() && Convert.ToBoolean(value));
            }
        }
        public bool ShowCode2
        {
            get
            {
                string value = Get("ShowCode2");
                return (value.Assigned() && Convert.ToBoolean(value));
            }
        }
        public bool ShowCode3
        {
            get
            {
                string value = Get("ShowCode3");
                return (value.Assigned() && Convert.ToBoolean(value));
            }
        }
        public bool ShowCode4
        {
            get
            {
                string value = Get("ShowCode4");
                return (value.Assigned() && Convert.ToBoolean(value));
            }
        }
        public bool ShowCode5
        {
            get
            {
                string value = Get("ShowCode5");
                return (value.Assigned() && Convert.ToBoolean(value));
            }
        }
        public bool ShowCode6
        {
            get
            {
                string value = Get("ShowCode6");
                return (value.Assigned() && Convert.ToBoolean(value));
            }
        }
        public bool ShowCode7
        {
            get
            {
                string value = Get("ShowCode7");
                return (value.Assigned() && Convert.ToBoolean(value));
            }
        }
        public bool ShowCode8
        {
            get
            {
                string value = Get("ShowCode8");
                return (value.Assigned() && Convert.ToBoolean(value));
            }
        }
        public bool ShowMainNode
        {
            get
            {
                // The stored key is ShowOrgMainNode, not the property name.
                string value = Get("ShowOrgMainNode");
                // Boolean rule on that key.
                return (value.Assigned() && Convert.ToBoolean(value));
            }
        }
        public bool OnlyInOnePosition
        {
            get
            {
                // Boolean rule, false when unset.
                string value = Get("OnlyInOnePosition");
                return (value.Assigned() && Convert.ToBoolean(value));
            }
        }
        public bool UseOrgStructureHierarchy
        {
            get
            {
                // The organization structure switches here are independent keys. Turning one on
                // does not change how the others read.
                string value = Get("UseOrgStructureHierarchy");
                return (value.Assigned() && Convert.ToBoolean(value));
            }
        }
        public bool EntityBasedOrgSchema
        {
            get
            {
                string value = Get("EntityBasedOrgSchema");
                return (value.Assigned() && Convert.ToBoolean(value));
            }
        }
        public bool UseMatrixOrganizationalStructure
        {
            get
            {
                string value = Get("UseMatrixOrganizationalStructure");
                return (value.Assigned() && Convert.ToBoolean(value));
            }
        }
        public bool UseMultiLangOrganizationDefinitions
        {
            get
            {
                // Boolean rule, false when unset.
                string value = Get("UseMultiLangOrganizationDefinitions");
                return (value.Assigned() && Convert.ToBoolean(value));
            }
        }
        public bool WeightValueByTarget
        {
            get
            {
                string value = Get("WeightValueByTarget");
                return (value.Assigned() && Convert.ToBoolean(value));
            }
        }
        public bool SendMailToSurveyAssignmentInfoReceivers
        {
            get
            {
                // Read independently of SendMailWhenAssignSurvey just below.
                string value = Get("SendMailToSurveyAssignmentInfoReceivers");
                return (value.Assigned() && Convert.ToBoolean(value));
            }
        }
        public bool SendMailWhenAssignSurvey
        {
            get
            {
                string value = Get("SendMailWhenAssignSurvey");
                return (value.Assigned() && Convert.ToBoolean(value));
            }
        }
        public bool ShowSurveyAppInformation
        {
            get
            {
                string value = Get("ShowSurveyAppInformation");
                return (value.Assigned() && Convert.ToBoolean(value));
            }
        }
        /// <summary>
        /// Parsed as a switch despite the name, so its stored value must be "true" or "false".
        /// </summary>
        public bool MedicalExaminersName
        {
            get
            {
                string value = Get("MedicalExaminersName");
                return (value.Assigned() && Convert.ToBoolean(value));
            }
        }
        public bool SafetyAndHealthIntegrated
        {
            get
            {
                // Boolean rule, false when unset.
                string value = Get("SafetyAndHealthIntegrated");
                return (value.Assigned() && Convert.ToBoolean(value));
            }
        }
        public string DoctorUserName
        {
            get
            {
                // The doctor and institution values are raw text keys read one at a time, each
                // null when unset.
                return Get("DoctorUserName");
            }
        }
        public string DoctorPassword
        {
            get
            {
                return Get("DoctorPassword");
            }
        }
        public string DoctorMernisNo
        {
            get
            {
                return Get("DoctorMernisNo");
            }
        }
        public string InstitutionCode
        {
            get
            {
                return Get("InstitutionCode");
            }
        }
        public bool UseOldResumeForm
        {
            get
            {
                // Boolean rule, false when unset, so the current form is used unless "true" is
                // stored.
                string value = Get("UseOldResumeForm");
                return (value.Assigned() && Convert.ToBoolean(value));
            }
        }
        public bool UseGeneralSettingsOnRecruitPortal
        {
            get
            {
                string value = Get("UseGeneralSettingsOnRecruitPortal");
                return (value.Assigned() && Convert.ToBoolean(value));
            }
        }
        
        public bool CalculateEarnedLeaveForAll
        {
            get
            {
                // Boolean rule, false when unset.
                string value = Get("CalculateEarnedLeaveForAll");
                return (value.Assigned() && Convert.ToBoolean(value));
            }
        }

        public bool UseApprovalProcessOnPerf
        {
            get
            {
                // The evaluation switches from here down are global boolean keys, each false when
                // missing.
                string value = Get("UseApprovalProcessOnPerf");
                return (value.Assigned() && Convert.ToBoolean(value));
            }
        }

        public bool SupervisorSeeEvaluationNotesOfPerson 
        {
            get
            {
                string value = Get("SupervisorSeeEvaluationNotesOfPerson");
                return (value.Assigned() && Convert.ToBoolean(value));
            }
        }

        public bool UpperSupervisorCanBeSeeOtherEvaluatorsResults
        {
            get
            {
                string value = Get("UpperSupervisorCanBeSeeOtherEvaluatorsResults");
                return (value.Assigned() && Convert.ToBoolean(value));
            }
        }

        public bool NotShowCanceledFormToEmployee
        {
            get
            {
                string value = Get("NotShowCanceledFormToEmployee");
                return (value.Assigned() && Convert.ToBoolean(value));
            }
        }

        public bool TemplateIsMandatoryInEvaluation
        {
            get
            {
                string value = Get("TemplateIsMandatoryInEvaluation");
                return (value.Assigned() && Convert.ToBoolean(value));
            }
        }

        public bool EnterTargetGroupEvaluationComment
        {
            get
            {
                string value = Get("EnterTargetGroupEvaluationComment");
                return (value.Assigned() && Convert.ToBoolean(value));
            }
        }

        public bool AskPasswordWhenUseActiveDirectory
        {
            get
            {
                // Boolean rule, false when unset.
                string value = Get("AskPasswordWhenUseActiveDirectory");
                return (value.Assigned() && Convert.ToBoolean(value));
            }
        }

        public string WebPayrollDesignCode
        {
            get
            {
                // Company-prefixed raw text. With company id 7, the key is
                // "7WebPayrollDesignCode".
                return Get(string.Format("{0}WebPayrollDesignCode", CompanyId));
            }
        }

        public int EducationEvaluationReportId
        {
            get
            {
                // Per-company report id, keyed with the same prefix as AbsenceCustomDesignId.
                // Blank means -1, meaning no report is configured.
                string value = Get(string.Format("{0}EducationEvaluationReportId", CompanyId));
                if (string.IsNullOrWhiteSpace(value))
                    return -1;

                return Convert.ToInt32(value);
            }
        }

        public string EducationEvaluationReportParameter
        {
            get
            {
                // Company-prefixed text, paired in naming with EducationEvaluationReportId but
                // read separately. It is null when unset.
                return Get(string.Format("{0}EducationEvaluationReportParameter", CompanyId));
            }
        }

        public int EducationPartipicantReportId
        {
            get
            {
                string value = Get(string.Format("{0}EducationPartipicantReportId", CompanyId));
                // Same -1 rule for blank values. Non-numeric text throws.
                if (string.IsNullOrWhiteSpace(value))
                    return -1;

                return Convert.ToInt32(value);
            }
        }

        public string EducationPartipicantReportParameter
        {
            get
            {
                // The key keeps the spelling "Partipicant". Company-prefixed raw text.
                return Get(string.Format("{0}EducationPartipicantReportParameter", CompanyId));
            }
        }

        public int EducationListOfPartipicantReportId
        {
            get
            {
                string value = Get(string.Format("{0}EducationListOfPartipicantReportId", CompanyId));
                // Same -1 rule for blank values.
                if (string.IsNullOrWhiteSpace(value))
                    return -1;

                return Convert.ToInt32(value);
            }
        }

        public string EducationListOfPartipicantReportParameter
        {
            get
            {
                // Company-prefixed raw text, null when unset.
                return Get(string.Format("{0}EducationListOfPartipicantReportParameter", CompanyId));
            }
        }

        public string AbsenteeRequestReportParameter
        {
            get
            {
                // Company-prefixed raw text, read separately from AbsenteeRequestReportId below.
                return Get(string.Format("{0}AbsenteeRequestReportParameter", CompanyId));
            }
        }

        public int AbsenteeRequestReportId
        {
            get
            {
                string value = Get(string.Format("{0}AbsenteeRequestReportId", CompanyId));
                // Same -1 rule for blank values.
                if (string.IsNullOrWhiteSpace(value))
                    return -1;

                return Convert.ToInt32(value);
            }
        }

        public bool ShowEmployeeDocumentsOnB2E
        {
            get
            {
                string value = Get("ShowEmployeeDocumentsOnB2E");
                // View option, shown unless DoNotShow is stored. ShowEmployeeDocsAsGroup is a
                // separate boolean.
                return ViewOnB2E(value);
            }
        }

        public bool ShowAdvertisementsOnB2E
        {
            get
            {
                string value = Get("ShowAdvertisementsOnB2E");
                // View option, default true.
                return ViewOnB2E(value);
            }
        }
        public string AbsenceFormPrint
        {
            get
            {
                // Returned as stored. No boolean or numeric conversion is applied.
                string value = Get("AbsenceFormPrint");
                return value;
            }
        }
        public string AbsenceFormAutomaticPrint
        {
            get
            {
                // Raw text, read independently of AbsenceFormPrint.
                string value = Get("AbsenceFormAutomaticPrint");
                return value;
            }
        }

        public bool ShowAdvanceOnB2E
        {
            get
            {
                string value = Get("ShowAdvanceOnB2E");
                // View option, independent of OpenAdvanceUsing. The section can show while
                // advances are switched off.
                return ViewOnB2E(value);
            }
        }

        public bool ShowEmployeePayrollOnB2E
        {
            get
            {
                string value = Get("ShowEmployeePayrollOnB2E");
                // View option, default true.
                return ViewOnB2E(value);
            }
        }

        public bool DocumentsCanBeDownloadableOnB2E
        {
            get
            {
                string value = Get("DocumentsCanBeDownloadableOnB2E");
                // Uses the view option rules, so downloads are allowed unless the exact DoNotShow
                // name is stored.
                return ViewOnB2E(value);
            }
        }

        public int PayrollFormDisplay
        {
            get
            {
                string value = Get("PayrollFormDisplay");
                // A missing key reads as 0, because Convert.ToInt32(null) is 0. Blank text throws
                // FormatException. IsPayrollFormDisplayHorizontal depends on this value.
                return Convert.ToInt32(value);
            }
        }

        public DateTime PayrollStartDate
        {
            get
            {
                string value = Get("PayrollStartDate");
                // A missing key gives DateTime.MinValue, because Convert.ToDateTime(null) returns
                // it. Set text is parsed with the current culture, so "03/04/2020" can mean March
                // or April depending on the server culture.
                return Convert.ToDateTime(value);
            }
        }

        public DateTime PayrollEndDate
        {
            get
            {
                string value = Get("PayrollEndDate");
                // Same parsing as PayrollStartDate. A missing value is MinValue, which is earlier
                // than any set start date.
                return Convert.ToDateTime(value);
            }
        }

        public bool IsPayrollFormDisplayHorizontal
        {
            get
            {
                // Only 2 means horizontal. 0 (unset), 1 and any other number all read as not
                // horizontal.
                return PayrollFormDisplay == 2;
            }
        }

        public bool UseMultiLangAbsenceDefinitions
        {
            get
            {
                string value = Get("UseMultiLangAbsenceDefinitions");
                // Boolean rule, false when unset.
                return (value.Assigned() && Convert.ToBoolean(value));
            }
        }

        public bool MigrateAbsenceAuto
        {
            get
            {
                // Boolean rule, false when unset.
                string value = Get("MigrateAbsenceAuto");
                return (value.Assigned() && Convert.ToBoolean(value));
            }
        }

        public TargetApprovalEnum TargetApprovalStartPoint
        {
            get
            {
                string value = Get("TargetApprovalStartPoint");
                // Null or whitespace falls back to Creator. Other values are cast unchecked after
                // an Int32 parse.
                if (string.IsNullOrWhiteSpace(value))
                    return TargetApprovalEnum.Creator;

                // "3" is cast even if no member has that number. "2147483648" throws
                // OverflowException.
                return (TargetApprovalEnum)Convert.ToInt32(value);
            }
        }

        public bool HDLSendOnlyHRAdmins
        {
            get
            {
                // Boolean rule, global key. The prefix is used as written.
                string value = Get("HDLSendOnlyHRAdmins");
                return (value.Assigned() && Convert.ToBoolean(value));
            }
        }

        public bool SendingEmailForAbsenteesNotDisplayedinB2E
        {
            get
            {
                // Boolean rule, false when unset.
                string value = Get("SendingEmailForAbsenteesNotDisplayedinB2E");
                return (value.Assigned() && Convert.ToBoolean(value));
            }
        }

        public bool ShowRemainingDayColumnInWaitingAbsenteeOperations
        {
            get
            {
                // Boolean rule, false when unset.
                string value = Get("ShowRemainingDayColumnInWaitingAbsenteeOperations");
                return (value.Assigned() && Convert.ToBoolean(value));
            }
        }

        /// <summary>
        /// Kept as raw text. Callers parse it and handle null.
        /// </summary>
        public string DailyWorkingHour
        {
            get
            {
                return Get("DailyWorkingHour");
            }
        }

        public string B2ESettingsPayrollConfirmationText
        {
            get
            {
                // Returned as stored text, null when unset.
                return Get("B2ESettingsPayrollConfirmationText");
            }
        }

        public string B2ETheme
        {
            get
            {
                // Returned unchanged. No default theme is substituted when the key is missing.
                string value = Get("B2ETheme");
                return value;
            }
        }

        #endregion
    }
}
