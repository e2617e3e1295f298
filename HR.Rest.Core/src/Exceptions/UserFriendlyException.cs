/*
 * Adds an optional Details string to BaseApiException; the constructors without a details argument
 * leave it null.
 */
using System;
using System.Runtime.Serialization;

namespace HR.Rest.Core.Exceptions
{
    /// <summary>
    /// Kullanıcıya göstermek istediğimiz hatalar için...
    /// </summary>
    [Serializable]
    public class UserFriendlyException : BaseApiException
    {
        /// <summary>
        /// DefaultApiErrorConverter returns this exception as code 500 with Message and this
        /// Details value unchanged, unless its earlier unknown-error check has already matched.
        /// </summary>
        public string Details { get; private set; }

        public UserFriendlyException()
        {
        }

        public UserFriendlyException(SerializationInfo serializationInfo, StreamingContext context)
            : base(serializationInfo, context)
        {
        }

        public UserFriendlyException(string message) : base(message)
        {
        }

        public UserFriendlyException(string message, string details) : base(message)
        {
            Details = details;
        }

        public UserFriendlyException(string message, Exception innerException) : base(message, innerException)
        {
        }

        public UserFriendlyException(string message, string details, Exception innerException) : base(message, innerException)
        {
            Details = details;
        }
    }
}
