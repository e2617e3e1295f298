/*
 * Exception type for this contract library, with the usual three constructors plus the
 * serialization constructor that a [Serializable] exception needs to be rebuilt from
 * SerializationInfo.
 */
using System;

namespace NDF.Service.Contracts.Exceptions
{
    [Serializable]
    public class NDFException : Exception
    {
        public NDFException() { }
        public NDFException(string message) : base(message) { }
        public NDFException(string message, Exception inner) : base(message, inner) { }
        protected NDFException(
          System.Runtime.Serialization.SerializationInfo info,
          System.Runtime.Serialization.StreamingContext context)
            : base(info, context) { }
    }
}
