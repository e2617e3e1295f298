/*
 * Exception subclass with no state of its own, offering the standard empty, message and
 * inner-exception constructors.
 */
using System;

namespace KVKK.Lib.Exceptions
{
    public class BusinessException : Exception
    {
        public BusinessException()
        {
        }

        public BusinessException(string message) : base(message)
        {
        }

        public BusinessException(string message, Exception innerException) : base(message, innerException)
        {
        }
    }
}
