using System;

namespace Dorlevel.HR.Lib.Exception.Custom
{
    public class ApiEmployeeEmailNotDefinedException : System.Exception
    {
        public ApiEmployeeEmailNotDefinedException() { }
        public ApiEmployeeEmailNotDefinedException(string message) : base(message) { }
    
        public string Message { get; set; }
        public void LogExceptionToElmah() { throw new System.NotImplementedException(); }
    }
}
