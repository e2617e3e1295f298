/*
 * Returns a single UserDTO inside a service call result, reported as Succeed with an empty message
 * unless built with a status and message.
 */
using System.Runtime.Serialization;
using Dorlevel.Framework.Service;
using Dorlevel.Framework.Service.Contracts;
using Dorlevel.Services.Document.Contracts.Entities;
using Dorlevel.Services.Document.Contracts.DTOs;

namespace Dorlevel.Services.Document.Contracts.ServiceResults
{
    [DataContract]
    public class UserDocumentServiceResult : NServiceCallResult
    {
        private UserDTO _user;

        [DataMember]
        public UserDTO User
        {
            get { return _user; }
            set { _user = value; }
        }

        /// <summary>
        /// User stays null.
        /// </summary>
        public UserDocumentServiceResult()
            : base(NServiceCallStatus.Succeed, string.Empty)
        { }

        public UserDocumentServiceResult(UserDTO user)
            : base(NServiceCallStatus.Succeed, string.Empty)
        {
            // Keeps the given reference; a null user still reports success.
            User = user;
        }

        public UserDocumentServiceResult(NServiceCallStatus status, string message)
            : base(status, message)
        { }
    }
}
