/*
 * Both constructors only forward to System.Exception, and the type adds no members.
 */
using System;

namespace Dorlevel.HR.Lib.Exception.Culture
{
    public class InvalidCultureException : System.Exception
    {
        public InvalidCultureException() { }
        public InvalidCultureException(string message) : base(message) { }
    }
}
