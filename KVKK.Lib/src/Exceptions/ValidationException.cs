/*
 * Exception subclass with the same three pass-through constructors and no extra state, so it can
 * be caught separately.
 */
using System;

namespace KVKK.Lib.Exceptions
{
    public class ValidationException : Exception
    {
        public ValidationException()
        {
        }

        public ValidationException(string message) : base(message)
        {
        }

        public ValidationException(string message, Exception innerException) : base(message, innerException)
        {
        }
    }
}
