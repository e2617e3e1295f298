using System;

namespace Dorlevel.HR.Lib.Extensions
{
    public static class ErrorExtensions
    {
        public static void LogMessageToElmah(string errorDesc) { throw new System.NotImplementedException(); }
    }
}
