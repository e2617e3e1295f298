using System;

namespace Dorlevel.HR.Lib.Extensions
{
    public static class ErrorExtensions
    {
        /// <summary>Logs a message (such as a refused sign-in) to the ELMAH log as an error.</summary>
        public static void LogMessageToElmah(string errorDesc)
        {
            new ApplicationException(errorDesc).LogExceptionToElmah();
        }
    }
}
