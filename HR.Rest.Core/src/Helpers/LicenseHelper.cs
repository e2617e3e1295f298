/*
 * Decides whether HR modules are licensed by asking the SSO service through SsoWebApiManager. Each
 * module check goes through CheckLicense, which uses ProductConf.IsLogo to pick one of two
 * lookups: a license value read under a package id, or a module-existence check. Four portal-style
 * modules (B2E, AbsenceMan, SurveyTest, RecruitPortal) fall back to the Employee license on
 * non-Logo products that lack the NetHREmployeeCount license. CheckReadOnly reads one numeric flag
 * code and checks it against ReadOnlyFlagEnum. The class holds no state of its own, so every call
 * makes its own SsoWebApiManager call.
 */
using Dorlevel.Framework.Diagnostics.Tracing;
using Dorlevel.Framework.SsoService.SsoContracts.Enums;
using Dorlevel.Framework.SsoService.SsoContracts.Request;
using Dorlevel.Framework.Utils.Extensions;
using Dorlevel.HR.Lib;
using Dorlevel.HR.Lib.Integration;
using System;
using System.Linq;
using HR.Rest.Core.Security.SSO;

namespace HR.Rest.Core.Helpers
{
    public static class LicenseHelper
    {
        /// <summary>
        /// Returns true only when the SSO call did not report an error and the returned text is the
        /// number 1, e.g. "1" gives true, while "0", "" or null give false.
        /// </summary>
        public static bool GetLogoLicenseValue(int code)
        {
            var response = SsoWebApiManager.GetLogoLicenseValue(new GetLogoLicenseValueRequest
            {
                Code = code,
                PackageId = 20
            });

            // Any result code other than Error is accepted here, not just Success.
            if (response.ResultCode != ResultCodes.Error)
            {
                var value = response.Value;
                // Blank values are rejected before conversion, but a non-blank, non-numeric value
                // makes Convert.ToInt32 throw a FormatException instead of returning false.
                return string.IsNullOrWhiteSpace(value) == false && Convert.ToInt32(value) == 1;

            }

            return false;
        }

        public static bool GetDorlevelLicenseValue(int code)
        {
            // Here only a Success result counts as licensed; every other result code gives false.
            var response = SsoWebApiManager.CheckModuleExist(22, code);
            return response.ResultCode == ResultCodes.Success;
        }

        static bool CheckLicense(HRModuleNumber moduleNo)
        {
            // The module enum is converted to a short code and passed to whichever lookup matches
            // the product type.
            return ProductConf.IsLogo ? GetLogoLicenseValue(Convert.ToInt16(moduleNo)) : GetDorlevelLicenseValue(Convert.ToInt16(moduleNo));
        }

        public static bool CheckRestLicense()
        {
            return CheckLicense(HRModuleNumber.Rest);
        }

        public static bool CheckEmployeeLicense()
        {
            return CheckLicense(HRModuleNumber.Employee);
        }

        public static bool CheckNetHREmployeeCount()
        {
            return CheckLicense(HRModuleNumber.NetHREmployeeCount);
        }

        public static bool CheckB2ELicense()
        {
            // On non-Logo products without the NetHREmployeeCount license, the result depends only
            // on the Employee license and the B2E license is never checked. On Logo products, the
            // module's own license decides.
            if(!ProductConf.IsLogo && !CheckLicense(HRModuleNumber.NetHREmployeeCount))
            {
                return CheckLicense(HRModuleNumber.Employee);
            }
            
            return CheckLicense(HRModuleNumber.B2E);
        }

        public static bool CheckAbsenceManLicense()
        {
            // This uses the same Employee fallback rule as CheckB2ELicense.
            if(!ProductConf.IsLogo && !CheckLicense(HRModuleNumber.NetHREmployeeCount))
            {
                return CheckLicense(HRModuleNumber.Employee);
            }

            return CheckLicense(HRModuleNumber.AbsenceMan);
        }

        public static bool CheckSurveyTestLicense()
        {
            // This uses the same Employee fallback rule as CheckB2ELicense.
            if(!ProductConf.IsLogo && !CheckLicense(HRModuleNumber.NetHREmployeeCount))
            {
                return CheckLicense(HRModuleNumber.Employee);
            }
            return CheckLicense(HRModuleNumber.SurveyTest);
        }

        public static bool CheckRecruitPortalLicense()
        {
            // This uses the same Employee fallback rule as CheckB2ELicense.
            if (!ProductConf.IsLogo && !CheckLicense(HRModuleNumber.NetHREmployeeCount))
            {
                return CheckLicense(HRModuleNumber.Employee);
            }
            return CheckLicense(HRModuleNumber.RecruitPortal);
        }

        public static bool CheckDebitManLicense()
        {
            // Debit management is gated by the Employee license rather than a module of its own.
            return CheckLicense(HRModuleNumber.Employee);
        }

        public static bool CheckSuggestionComplaintLicense()
        {
            // Suggestion and complaint is also gated by the Employee license.
            return CheckLicense(HRModuleNumber.Employee);
        }

        public static bool CheckSafetyHealthLicense()
        {
            return CheckLicense(HRModuleNumber.SafetyAndHealth);
        }

        public static bool CheckOrganizationManLicense()
        {
            return CheckLicense(HRModuleNumber.OrganizationMan);
        }

        public static bool CheckEducationLicense()
        {
            return CheckLicense(HRModuleNumber.Education);
        }

        public static bool CheckPerformanceLicense()
        {
            return CheckLicense(HRModuleNumber.Performance);
        }

        public static bool CheckRecruitLicense()
        {
            return CheckLicense(HRModuleNumber.Recruit);
        }

        public static bool CheckPayrollLicense()
        {
            return CheckLicense(HRModuleNumber.Payroll);
        }

        public static bool CheckSafetyAndHealthWithEmployeeLicense()
        {
            return CheckLicense(HRModuleNumber.SafetyAndHealthWithEmployee);
        }

        public static bool CheckReadOnly()
        {
            int codeNo = 5523;

            // This uses the overload that takes the code directly and does not branch on
            // ProductConf.IsLogo.
            var response = SsoWebApiManager.GetLogoLicenseValue(codeNo);
            if (response.ResultCode != ResultCodes.Error)
            {
                int intValue;
                // The TryParse result is ignored, so an unparsable value leaves intValue at 0 and
                // 0 is what gets validated.
                int.TryParse(response.Value, out intValue);
                
                // A value outside ReadOnlyFlagEnum is logged and treated as not read-only.
                if(Enum.IsDefined(typeof(ReadOnlyFlagEnum), intValue) == false)
                {
                    NTrace.Instance().Error(string.Format("Invalid flag value ({0}) for flag code ({1}) returned from Sso service", intValue, codeNo), false);
                    return false;
                }

                // Read-only mode applies only when the returned value is 1.
                return response.Value.ToInt() == 1;
            }

            return false;
        }
    }
}
