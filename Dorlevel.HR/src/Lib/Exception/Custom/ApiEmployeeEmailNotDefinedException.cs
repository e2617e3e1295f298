/*
 * The string constructor stores the message both in the base and in its own Message, which hides
 * Exception.Message. LogExceptionToElmah passes this exception to ElmahExtensions.
 */
using System;

namespace Dorlevel.HR.Lib.Exception.Custom
{
    public class ApiEmployeeEmailNotDefinedException : System.Exception
    {
        public ApiEmployeeEmailNotDefinedException() { }
        public ApiEmployeeEmailNotDefinedException(string message) : base(message) { Message = message; }
    
        public new string Message { get; set; }
        public void LogExceptionToElmah() { ElmahExtensions.LogExceptionToElmah(this); }
    }
}
