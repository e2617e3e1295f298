/*
 * Its own Message hides Exception.Message and stays null, because the constructors set only the
 * base message.
 */
using System;

namespace Dorlevel.HR.Lib.Exception
{
    public class AuthorizationException : System.Exception
    {
        public AuthorizationException() { }
        public AuthorizationException(string message) : base(message) { }
    
        public string Message { get; set; }
    }
}
