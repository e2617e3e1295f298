/*
 * Defines employee-module resource keys as constants in two groups separated by a blank line, each
 * value being LangEmployee followed by a dot and the constant's name.
 */
namespace Dorlevel.HR.Resource
{
    public static partial class LangEmployee
    {
        public const string RelativeTypeUniqueWarning = "LangEmployee.RelativeTypeUniqueWarning";
        public const string EmployeeHasNotOrganizationManRecordAndOrganizationalAssigment = "LangEmployee.EmployeeHasNotOrganizationManRecordAndOrganizationalAssigment";
        /// <summary>
        /// Names such as EDorleVelLicenseNo are repeated character for character in their values,
        /// so a rename must touch both the constant and its string to keep the pattern.
        /// </summary>
        public const string EDorleVelLicenseNo = "LangEmployee.EDorleVelLicenseNo";
        public const string Dakika = "LangEmployee.Dakika";
        public const string DevamsizlikMailKonu_EmployeeManager = "LangEmployee.DevamsizlikMailKonu_EmployeeManager";
        public const string DevamsizlikMailKonu_EmployeeManagerReject = "LangEmployee.DevamsizlikMailKonu_EmployeeManagerReject";
        public const string EmployeeNotFoundOrPassive = "LangEmployee.EmployeeNotFoundOrPassive";
        public const string MultipleCompanyNotAllowed = "LangEmployee.MultipleCompanyNotAllowed";
        public const string UserNotFound = "LangEmployee.UserNotFound";
        public const string EmployeePasiveAccess = "LangEmployee.EmployeePasiveAccess";
        public const string ActiveLoginNotFound = "LangEmployee.ActiveLoginNotFound";
        public const string Str_BilinmeyenHata = "LangEmployee.Str_BilinmeyenHata";
    
        /// <summary>
        /// The second group's names start with Lbl or Msg, and its values follow the same
        /// LangEmployee pattern.
        /// </summary>
        public const string LblAdvancaGreaterThanRest = "LangEmployee.LblAdvancaGreaterThanRest";
        public const string LblMaxCountRequest = "LangEmployee.LblMaxCountRequest";
        public const string LblCurrencyTypeDiffers = "LangEmployee.LblCurrencyTypeDiffers";
        public const string LblRequestDateExists = "LangEmployee.LblRequestDateExists";
        public const string MsgValueNotZero = "LangEmployee.MsgValueNotZero";
        public const string MsgInfSelectionOutOfEmployeeRege = "LangEmployee.MsgInfSelectionOutOfEmployeeRege";
    }
}
