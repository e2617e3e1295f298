using System;

namespace Dorlevel.HR.Lib.Helpers.Absence
{
    public static class AbsenceErrorHelper
    {
        public static string ConvertExceptionToErrorMessage(System.Exception exception) { throw new System.NotImplementedException(); }
    }
}
