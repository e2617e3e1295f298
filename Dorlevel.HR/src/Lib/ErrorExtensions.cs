using System;
using System.Web;
using Dorlevel.Framework.Resource;
using Elmah;

namespace Dorlevel.HR.Lib
{
    /// <summary>
    /// Writes errors to the configured ELMAH log; logging never throws into the caller.
    /// </summary>
    public static class ElmahExtensions
    {
        public static void LogExceptionToElmah(this System.Exception exception)
        {
            try
            {
                ErrorLog.GetDefault(HttpContext.Current)?.Log(new Error(exception));
            }
            catch (System.Exception)
            {
                // The error log is best effort: a failing log must not hide the original error.
            }
        }

        /// <summary>A service's message key in the current language (the key itself when unknown).</summary>
        public static string ConvertToLocalizedMessage(this string message)
        {
            return string.IsNullOrEmpty(message) ? message : NLanguageResource.Translate(message);
        }
    }
}
