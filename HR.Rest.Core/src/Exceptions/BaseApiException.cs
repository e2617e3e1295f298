using System;
using System.Runtime.Serialization;

namespace HR.Rest.Core.Exceptions
{
    /// <summary>
    /// API'nin kendi business logiğinden gelen tüm alt exception'ların inheritance yapması gereken base exception'dır.
    /// </summary>
    [Serializable]
    public class BaseApiException : Exception
    {
        /// <summary>
        /// Base type for the API's own business exceptions.
        /// </summary>
        public BaseApiException()
        {
        }

        /// <summary>
        /// Derived [Serializable] exceptions pass their serialization constructors through here so
        /// they can be rebuilt from serialized data.
        /// </summary>
        public BaseApiException(SerializationInfo serializationInfo, StreamingContext context)
            : base(serializationInfo, context)
        {
        }

        public BaseApiException(string message) : base(message)
        {
        }

        public BaseApiException(string message, Exception innerException) : base(message, innerException)
        {
        }
    }
}
