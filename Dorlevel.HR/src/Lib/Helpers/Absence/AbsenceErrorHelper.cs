using Dorlevel.Framework.Resource;
using Dorlevel.HR.Resource;

namespace Dorlevel.HR.Lib.Helpers.Absence
{
    public static class AbsenceErrorHelper
    {
        /// <summary>
        /// The message of the HR rules' own exceptions (Dorlevel.HR.Lib.Exception.*, such as a leave
        /// request's validation); any other exception is an unknown error, in the current language.
        /// </summary>
        public static string ConvertExceptionToErrorMessage(System.Exception exception)
        {
            var ns = exception?.GetType().Namespace ?? string.Empty;
            return ns.StartsWith("Dorlevel.HR.Lib.Exception", System.StringComparison.Ordinal)
                ? exception.Message
                : NLanguageResource.Translate(LangEmployee.Str_BilinmeyenHata);
        }
    }
}
