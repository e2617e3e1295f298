/*
 * Adds an optional Details string to BaseApiException; the constructors without a details argument
 * leave it null.
 */
using System;
using System.Runtime.Serialization;
using Dorlevel.Framework.Resource;

namespace HR.Rest.Core.Exceptions
{

    /// <summary>
    /// DefaultApiErrorConverter has no check naming this type, so it is handled by that converter's
    /// general cases, and Details does not reach the client there.
    /// </summary>
    [Serializable]
    public class EmployeeApiAuthorizeException : BaseApiException
    {
        public string Details { get; private set; }

        public EmployeeApiAuthorizeException()
        {
        }

        public EmployeeApiAuthorizeException(SerializationInfo serializationInfo, StreamingContext context)
            : base(serializationInfo, context)
        {
        }

        public EmployeeApiAuthorizeException(string message) : base(message)
        {
        }

        public EmployeeApiAuthorizeException(string message, string details) : base(message)
        {
            Details = details;
        }

        public EmployeeApiAuthorizeException(string message, Exception innerException) : base(message, innerException)
        {
        }

        public EmployeeApiAuthorizeException(string message, string details, Exception innerException) : base(message, innerException)
        {
            Details = details;
        }
    }
}
