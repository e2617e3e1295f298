/*
 * Defines an exception type for HR validation failures, with optional message.
 */
using System;

namespace Dorlevel.HR.Lib.Exception
{
    public class HrValidationException : System.Exception
    {
        public HrValidationException() { }
        public HrValidationException(string message) : base(message) { }
    }
}
