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
    /// For SSO License Exceptions (i.e. Not enough license etc..)
    /// </summary>
    [Serializable]
    public class ApiSsoLicenseException : BaseApiException
    {
        /// <summary>
        /// DefaultApiErrorConverter sends this exception to the client as code 500, with its
        /// Message and the text of its inner-exception chain. Details is not used there.
        /// </summary>
        public string Details { get; private set; }

        public ApiSsoLicenseException()
        {
        }

        public ApiSsoLicenseException(SerializationInfo serializationInfo, StreamingContext context)
            : base(serializationInfo, context)
        {
        }

        public ApiSsoLicenseException(string message) : base(message)
        {
        }

        public ApiSsoLicenseException(string message, string details) : base(message)
        {
            Details = details;
        }

        public ApiSsoLicenseException(string message, Exception innerException) : base(message, innerException)
        {
        }

        public ApiSsoLicenseException(string message, string details, Exception innerException) : base(message, innerException)
        {
            Details = details;
        }
    }
}
